/*
 * Applies the same pickup rules as TurtlePet to whatever object carries it. A trigger contact with
 * a tagged pickup plays a sound, spawns an effect at the pickup, adds to GoldScore.playersGold and
 * removes the pickup.
 */
using System;
using UnityEngine;

[Serializable]
public class crabcoinhit : MonoBehaviour
{
		public Vector2 vector2;
		public Transform coinEffect;
		public AudioClip coinPickUpSound;
		
		/// <summary>
		/// Lowercase start is not the Start message Unity calls by itself, so this body runs only
		/// when called directly.
		/// </summary>
		public virtual void start(){
			
		}
		
		public virtual void OnTriggerEnter(Collider myTrigger){
	//		把收集到的得分以及音效放在Pet身上
			if ( myTrigger.gameObject.tag == "SilverCoin" ) {
				
				AudioSource.PlayClipAtPoint(coinPickUpSound, myTrigger.transform.position);
				
				// Create an coin-collected-effect
				vector2 = new Vector2(myTrigger.transform.position.x, myTrigger.transform.position.y);
			    // 生成剛剛撿到實物的動畫
				Instantiate(coinEffect, vector2, Quaternion.identity); // Silver
				
				// The awards per tag are 50 for silver, 100 for a gold coin, 250 for platina, 1000
				// for a bar and 500 for a diamond.
				GoldScore.playersGold += 50;
				
				Destroy(myTrigger.gameObject);
			}

			if ( myTrigger.gameObject.tag == "GoldCoin" ) {
				AudioSource.PlayClipAtPoint(coinPickUpSound, myTrigger.transform.position);
				vector2 = new Vector2(myTrigger.transform.position.x, myTrigger.transform.position.y);
				Instantiate(coinEffect, vector2, Quaternion.identity);
				GoldScore.playersGold += 100;
				Destroy(myTrigger.gameObject);
			}
			
			if ( myTrigger.gameObject.tag == "Platinacoin" ) {
				AudioSource.PlayClipAtPoint(coinPickUpSound, myTrigger.transform.position);
				vector2 = new Vector2(myTrigger.transform.position.x, myTrigger.transform.position.y);
				Instantiate(coinEffect, vector2, Quaternion.identity);
				GoldScore.playersGold += 250;
				Destroy(myTrigger.gameObject);
			}
			
			if ( myTrigger.gameObject.tag == "Goldbar" ) {
				AudioSource.PlayClipAtPoint(coinPickUpSound, myTrigger.transform.position);
				vector2 = new Vector2(myTrigger.transform.position.x, myTrigger.transform.position.y);
				Instantiate(coinEffect, vector2, Quaternion.identity);
				GoldScore.playersGold += 1000;
				Destroy(myTrigger.gameObject);
			}
			
			if ( myTrigger.gameObject.tag == "diamond" ) {
				AudioSource.PlayClipAtPoint(coinPickUpSound, myTrigger.transform.position);
				vector2 = new Vector2(myTrigger.transform.position.x, myTrigger.transform.position.y);
				Instantiate(coinEffect, vector2, Quaternion.identity);
				GoldScore.playersGold += 500;
				Destroy(myTrigger.gameObject);
			}
		}
}
