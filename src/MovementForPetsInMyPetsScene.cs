/*
 * Moves a pet randomly, in the same way as the squid script, but keeps it inside screen limits
 * computed once at Start. At the left and right limits the pet is turned back, and at the top and
 * bottom its turn range is pushed back toward the middle. Touching a coin trigger adds gold to the
 * shared GoldScore.playersGold.
 */
using UnityEngine;


public class MovementForPetsInMyPetsScene : MonoBehaviour {

public Transform yourMovementObject;
	public float randomRate = 1f;
	public float moveSpeed = 1f;
	public float turnSpeed = 0.1f;
	
	public int turnAngleLow = -5;
	public int turnAngleMax = 5;
	
	private int randomRotate;
	
	public float RandomX;
	private int RandomY;
	
	public MaxPosition MaxPosition;

	//we draw the boudary as 0.02 is the left length, 0.95 is the right;
	// y lower is 0.05, y upper is 0.95
void Start () {

	// Camera.main must exist here. Only x of the first two points and only y of the last two are
	// kept, so the limits form a box.
	Vector2 point = new Vector2(0.02f,0);
	point = Camera.main.ViewportToWorldPoint(point);
	MaxPosition.DownMaxPositionX = point.x;
		
	point = new Vector2(0.95f,0);
	point = Camera.main.ViewportToWorldPoint(point);
	MaxPosition.UpMaxPositionX = point.x;
		
	point = new Vector2(0,0.05f);
	point = Camera.main.ViewportToWorldPoint(point);
	MaxPosition.DownMaxPositionY = point.y;
		
	point = new Vector2(0,0.95f);
	point = Camera.main.ViewportToWorldPoint(point);
	MaxPosition.UpMaxPositionY = point.y;
	}



	void  Update () {
	
	// Each frame queues a call. The first call to fire cancels the rest, so values refresh about
	// every randomRate seconds.
	Invoke("RandomlyMove",randomRate);

	yourMovementObject.Translate(new Vector3(RandomX,0,0)*moveSpeed*Time.deltaTime);
	transform.Rotate(new Vector3(0,0,randomRotate)* turnSpeed*Time.deltaTime);
	
	
		//the first condition is the right boundary
		if(yourMovementObject.transform.position.x > MaxPosition.UpMaxPositionX - 0.3f)
		{
			// The pet is held 0.3 units inside the limit, then turned half a turn about world up
			// so it swims back.
			float x = MaxPosition.UpMaxPositionX - 0.3f;
			var v = yourMovementObject.transform.position;
			v.x = x;
			yourMovementObject.transform.position = v;
			
			transform.RotateAround(Vector3.up, Mathf.PI);
		}
		
		//the second conditon is the left boundary here
		else if(yourMovementObject.transform.position.x < MaxPosition.DownMaxPositionX + 0.3f)
		{
			float x = MaxPosition.DownMaxPositionX + 0.3f;
			var v = yourMovementObject.transform.position;
			v.x = x;
			yourMovementObject.transform.position = v;
			
			transform.RotateAround(Vector3.up, Mathf.PI);
		}
		
		//the upper boundary condition
		if(yourMovementObject.transform.position.y > MaxPosition.UpMaxPositionY - 0.3f)
		{
			// The int Random.Range excludes its max, so this range gives -40..-1 and always steers
			// down. The new range only takes effect at the next RandomlyMove.
			float y = MaxPosition.UpMaxPositionY - 0.3f;
			var v = yourMovementObject.transform.position;
			v.y = y;
			yourMovementObject.transform.position = v;
			
			turnAngleMax = 0;
			turnAngleLow = -40;
		}
		
		//the downboundary condition
		else if(yourMovementObject.transform.position.y < MaxPosition.DownMaxPositionY)
		{
			// Unlike the other limits, the bottom has no 0.3 margin. This range gives 0..39.
			float y = MaxPosition.DownMaxPositionY;
			var v = yourMovementObject.transform.position;
			v.y = y;
			yourMovementObject.transform.position = v;
			
			turnAngleLow = 0;
			turnAngleMax = 40;
		}
		else
		{
			// Away from the top and bottom the turn range is -4..4.
			turnAngleLow = -4;
			turnAngleMax = 5;
		}
	}

public virtual void RandomlyMove()
{
	// One float argument selects the float overload, so the speed lies between 0.1 and 2.
	RandomX    = Random.Range(0.1f,2);
	randomRotate = Random.Range(turnAngleLow,turnAngleMax);
	RandomY        = Random.Range(-2,2);
	
	CancelInvoke("RandomlyMove");
}




	
	public virtual void OnTriggerEnter(Collider myTrigger)
	{
		if(myTrigger.gameObject.tag =="SilverCoin")
		{	
			GoldScore.playersGold = GoldScore.playersGold + 50; //we get 50 golds
			// The coin is destroyed after it is counted, so it pays only once.
			Destroy(myTrigger.gameObject);
		}
		
		if(myTrigger.gameObject.tag =="GoldCoin")
		{	
			GoldScore.playersGold = GoldScore.playersGold + 100; //we get 100 golds
			Destroy(myTrigger.gameObject);
		}
	}
	
}
