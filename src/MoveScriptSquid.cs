/*
 * Moves an object along its own x axis at a random speed and spins this object about z at a random
 * rate, choosing new random values about once every randomRate seconds.
 */
using UnityEngine;

public class MoveScriptSquid : MonoBehaviour {
public Transform yourMovementObject;
	public float randomRate = 1f;
	public float moveSpeed = 1f;
	public float turnSpeed = 0.1f;
	
	public int turnAngleLow = -5;
	public int turnAngleMax = 5;
	
	private int randomRotate;
	
	private float RandomX;
	private int RandomY;
	
void Start () {
}


	void  Update () {
	
	Invoke("RandomlyMove",randomRate);
	
	yourMovementObject.Translate(new Vector3(RandomX,0,0)*moveSpeed*Time.deltaTime);
	transform.Rotate(new Vector3(0,0,randomRotate)* turnSpeed*Time.deltaTime);
	}

public virtual void RandomlyMove()
{
	RandomX = Random.Range(0.1f,1.5f);
	randomRotate = Random.Range(turnAngleLow,turnAngleMax);
	RandomY = Random.Range(-2,2);
	
	// Cancels every queued call, including those that Update queues each frame, so the values
	// change about once per randomRate seconds.
	CancelInvoke("RandomlyMove");
}

}
