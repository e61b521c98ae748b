/*
 * Removes its own game object 0.2 seconds after it starts, through a coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class sharkHit : MonoBehaviour
{
		public virtual void Start() => StartCoroutine_Auto(destroyHit());
		
		public virtual IEnumerator destroyHit(){
			yield return new WaitForSeconds(0.2f);
			Destroy(gameObject);
		}
}
