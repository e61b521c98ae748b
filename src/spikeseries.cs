/*
 * Plays the spike-shooting sound at the object's position on start, then destroys the object
 * fifteen seconds later through a coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spikeseries : MonoBehaviour
{
	public AudioClip shootSpikesSound;
	
	public virtual void Start () {
		AudioSource.PlayClipAtPoint(shootSpikesSound,transform.position);
		StartCoroutine_Auto(kill());
	}
	
	public virtual void Update () {
	}
	
	public virtual IEnumerator kill () {
		yield return new WaitForSeconds(15);
		Destroy(gameObject);
	}
}
