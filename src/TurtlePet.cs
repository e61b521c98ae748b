/*
 * Moves an object around the upper part of the screen at random and collects tagged pickups it
 * touches. Start turns viewport edges into world-space limits stored in MaxPosition. Update then
 * schedules RandomlyMove, moves and turns with the values it last drew, clamps the position to
 * those limits and sets the turn range for the next draw. OnTriggerEnter adds a fixed amount per
 * pickup tag to the shared GoldScore.playersGold.
 */
using System;
using UnityEngine;

[Serializable]
public class TurtlePet : MonoBehaviour
{
	public Transform yourMovementObject;
	public MaxPosition MaxPosition;
	public float randomRate = 1.0f;
	public float moveSpeed = 1.0f;
	public Vector2 vector2;
	public Transform coinEffect;
	public AudioClip coinPickUpSound;
	public float turnSpeed = 0.1f;
	/// <summary>
	/// Update overwrites both bounds every frame, so values set in the inspector are replaced on
	/// the first frame.
	/// </summary>
	public int turnAngleLow = -5;
	public int turnAngleMax = 5;
	
	private int randomRotate;
	public float RandomX;
	private int RandomY;
	
	public virtual void Start(){
		
		Vector2 concoord= new Vector2(0, 0);
		// Viewport (0,0) is the lower-left corner, so this is the left edge; (1,0) gives the right
		// edge. The vertical band runs from 70% of the screen height up to the top.
		concoord = Camera.main.ViewportToWorldPoint(concoord);//傳進去的是視角大小比例
		MaxPosition.DownMaxPositionX = concoord.x;
		concoord = new Vector2(1, 0);
		concoord = Camera.main.ViewportToWorldPoint(concoord);
		MaxPosition.UpMaxPositionX = concoord.x;	
		concoord = new Vector2(0, 0.7f);
		concoord = Camera.main.ViewportToWorldPoint(concoord);
		MaxPosition.DownMaxPositionY = concoord.y;
		concoord = new Vector2(0, 1);
		concoord = Camera.main.ViewportToWorldPoint(concoord);
		MaxPosition.UpMaxPositionY = concoord.y;

	}
	
	public virtual void Update(){
		
		// A new RandomlyMove is queued randomRate seconds ahead on every frame. The first one to
		// fire cancels all queued ones, so new values are drawn about once per randomRate seconds.
		Invoke("RandomlyMove", randomRate);
		
		
		yourMovementObject.Translate((new Vector3(RandomX, 0, 0)) * moveSpeed * Time.deltaTime);
		 // The rotation is in degrees per second, scaled by turnSpeed. With the default 0.1 and a
		 // draw of -40, that is -4 degrees per second.
		 transform.Rotate(new Vector3(0,0,randomRotate)*turnSpeed*Time.deltaTime);
		 
		float temp;		
		// Each side keeps a 0.3 margin. The position is placed exactly on the margin, so the check
		// fires again only when movement pushes outward.
		if((yourMovementObject.transform.position.x) > (MaxPosition.UpMaxPositionX - 0.3f))
		{
			temp = MaxPosition.UpMaxPositionX - 0.3f;
			Vector3 temp_pos = yourMovementObject.transform.position;
			temp_pos.x = temp;
			yourMovementObject.transform.position = temp_pos;
			
			// The angle is in radians, so PI is half a turn about the up axis, which reverses the
			// facing.
			transform.RotateAround(Vector3.up, Mathf.PI);
		} 
		else if((yourMovementObject.transform.position.x) < (MaxPosition.DownMaxPositionX + 0.3f))
		{
			temp = MaxPosition.DownMaxPositionX + 0.3f;
			Vector3 temp_pos = yourMovementObject.transform.position;
			temp_pos.x = temp;
			yourMovementObject.transform.position = temp_pos;
			
			transform.RotateAround(Vector3.up, Mathf.PI);
		}
			
		if((yourMovementObject.transform.position.y) > (MaxPosition.UpMaxPositionY - 0.3f))
		{
			temp = MaxPosition.UpMaxPositionY-0.3f;
			Vector3 temp_pos = yourMovementObject.transform.position;
			temp_pos.y = temp;
			yourMovementObject.transform.position = temp_pos;
			
			// The integer Range excludes its maximum. Near the top the draw is -40 to -1, near the
			// bottom it is 0 to 39, and otherwise it is -4 to 4.
			turnAngleMax = 0;
			turnAngleLow = -40;
		} 
		else if((yourMovementObject.transform.position.y) < (MaxPosition.DownMaxPositionY))
		{
			temp = MaxPosition.DownMaxPositionY;
			Vector3 temp_pos = yourMovementObject.transform.position;
			temp_pos.y = temp;
			yourMovementObject.transform.position = temp_pos;
			
			turnAngleLow = 0;
			turnAngleMax = 40;
		}
		else
		{
			turnAngleLow = -4;
			turnAngleMax = 5;
		}
		
	} 
	
		
	public virtual void RandomlyMove(){
		
		RandomX = UnityEngine.Random.Range(0.1f, 1.5f);
		randomRotate = UnityEngine.Random.Range(turnAngleLow, turnAngleMax);
		RandomY = UnityEngine.Random.Range(-2, 2);	
		CancelInvoke("RandomlyMove");
	}
	
		
	/// <summary>
	/// An object has a single tag, so at most one branch runs. Each branch plays the sound, spawns
	/// the effect at the pickup's x and y with z 0, adds the value and destroys the pickup.
	/// </summary>
	public virtual void OnTriggerEnter(Collider myTrigger){ // Your fish is colliding
		
//		Turtle's function=================
		
		if ( myTrigger.gameObject.tag == "SilverCoin" ) {
			
			AudioSource.PlayClipAtPoint(coinPickUpSound, myTrigger.transform.position); // Coin sound
			
		// Create an coin-collected-effect
			vector2 = new Vector2(myTrigger.transform.position.x, myTrigger.transform.position.y);
		    // 生成剛剛撿到實物的動畫
			Instantiate(coinEffect, vector2, Quaternion.identity); // Silver
			
			GoldScore.playersGold += 50; // Count gold amount
			
			Destroy(myTrigger.gameObject); // Remove the Silver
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
