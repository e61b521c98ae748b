/*
 * Moves yourMovementObject around inside bounds taken from the main camera's view, and steers
 * toward coins that enter its trigger so it can collect them. Start turns viewport edges into
 * world-space limits stored in MaxPosition. Each frame, Update either chases targetCoin, once the
 * pickup cooldown has run out, or drifts and turns using random values refreshed by RandomlyMove.
 * OnTriggerEnter and OnTriggerExit set and clear the target. Collecting a coin adds a
 * tag-dependent amount to GoldScore.playersGold, plays a sound, spawns coinEffect and destroys the
 * coin.
 */
using UnityEngine;

[System.Serializable]
public class Seahorse : MonoBehaviour
{
	public Transform yourMovementObject;
	public MaxPosition MaxPosition;

	public float randomRate = 1;
	public float moveSpeed = 1.0f;
	public Vector2 vector2;
	public Transform coinEffect;
	public AudioClip coinPickUpSound;
	public string typeOfCoin;
	//rotation ...................
	public float turnSpeed = 0.1f;
	public int turnAngleLow = -5;
	public int turnAngleMax = 5;

	//pick up coin ...................................

	public int pickUpCoinCooldown;
	public float pickUpCoinCooldownTimer;
	public bool readyToPickUp;
	public Transform targetCoin;
	public bool haveTarget;

	private int randomRotate;
	public float RandomX;
	private int RandomY;

	public virtual void Start()
	{
		// The timer starts at the full cooldown, so the strict check in Update makes the first
		// pickup possible after one frame.
		pickUpCoinCooldownTimer = pickUpCoinCooldown;

		Vector2 viewportPoint = new Vector2(0, 0);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.DownMaxPositionX = viewportPoint.x;
		viewportPoint = new Vector2(1, 0);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.UpMaxPositionX = viewportPoint.x;
		viewportPoint = new Vector2(0, 0);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.DownMaxPositionY = viewportPoint.y;
		// Taking the top edge at 0.92 of the viewport height keeps the object below the top strip
		// of the screen.
		viewportPoint = new Vector2(0, 0.92f);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.UpMaxPositionY = viewportPoint.y;
	}


	public virtual void Update()
	{

		//"Player" position .............................
		yourMovementObject.position = new Vector3(yourMovementObject.position.x, yourMovementObject.position.y, -7);

		// A new Invoke is queued every frame. The first one to fire runs RandomlyMove, which
		// cancels every other pending call, so the random values change about once every
		// randomRate seconds.
		Invoke("RandomlyMove", randomRate);

		//pick up coins logic ------------------------------------
		pickUpCoinCooldownTimer += Time.deltaTime;
		if (pickUpCoinCooldownTimer > pickUpCoinCooldown)
		{
			readyToPickUp = true;
		}

		if (readyToPickUp && targetCoin != null)
		{
			// The chase moves at three times moveSpeed. It moves this transform, while drifting
			// moves yourMovementObject.
			transform.position = Vector3.MoveTowards(transform.position, targetCoin.position, moveSpeed * 3 * Time.deltaTime);

			float distanceTarget = Vector2.Distance(this.transform.position, targetCoin.transform.position);
			// Vector2.Distance ignores z, which Update forces to -7 or 2.
			if (distanceTarget < 0.8f)
			{
				// For example, a "GoldCoin" tag adds 100 and a "Goldbar" tag adds 1000.
				if (targetCoin.tag == "SilverCoin")
				{
					GoldScore.playersGold += 50;
				}
				else if (targetCoin.tag == "GoldCoin")
				{
					GoldScore.playersGold += 100;
				}
				else if (targetCoin.tag == "Platinacoin")
				{
					GoldScore.playersGold += 250;
				}
				else if (targetCoin.tag == "diamond")
				{
					GoldScore.playersGold += 500;
				}
				else if (targetCoin.tag == "Goldbar")
				{
					GoldScore.playersGold += 1000;
				}

				AudioSource.PlayClipAtPoint(coinPickUpSound, targetCoin.transform.position);
				vector2 = new Vector2(targetCoin.transform.position.x, targetCoin.transform.position.y);
				Instantiate(coinEffect, vector2, Quaternion.identity);
				// Resetting the timer makes the next pickup wait a full cooldown.
				pickUpCoinCooldownTimer = 0;
				readyToPickUp = false;
				Destroy(targetCoin.gameObject);
				haveTarget = false;
			}
		}
		else
		{
			readyToPickUp = false;
			// Clearing haveTarget here, even while targetCoin is still set during the cooldown,
			// lets OnTriggerEnter replace the target with the next coin that enters.
			haveTarget = false;
			// RandomX is always between 0.1 and 1.5, so this local-space step never reverses on
			// its own. A change of direction comes only from rotation.
			yourMovementObject.Translate(new Vector3(RandomX, 0, 0) * moveSpeed * Time.deltaTime);
			this.transform.Rotate(new Vector3(0, 0, randomRotate) * turnSpeed * Time.deltaTime);
		}

		//movement ...........................

		if (yourMovementObject.transform.position.x > (MaxPosition.UpMaxPositionX - 0.3f))
		{
			yourMovementObject.transform.position = new Vector3(MaxPosition.UpMaxPositionX - 0.3f, yourMovementObject.transform.position.y, yourMovementObject.transform.position.z);
			// This overload takes its angle in radians, so this is a 180° turn about world up.
			this.transform.RotateAround(Vector3.up, 180 * Mathf.Deg2Rad);
			yourMovementObject.position = new Vector3(yourMovementObject.position.x, yourMovementObject.position.y, 2);

		}
		else if (yourMovementObject.transform.position.x < MaxPosition.DownMaxPositionX + 0.3f)
		{
			yourMovementObject.transform.position = new Vector3(MaxPosition.DownMaxPositionX + 0.3f, yourMovementObject.transform.position.y, yourMovementObject.transform.position.z);
			this.transform.RotateAround(Vector3.up, 180 * Mathf.Deg2Rad);
			yourMovementObject.position = new Vector3(yourMovementObject.position.x, yourMovementObject.position.y, 2);
		}
		if (yourMovementObject.transform.position.y > (MaxPosition.UpMaxPositionY - 0.3f))
		{
			yourMovementObject.transform.position = new Vector3(yourMovementObject.transform.position.x, MaxPosition.UpMaxPositionY - 0.3f, yourMovementObject.transform.position.z);
			// Random.Range on ints excludes the maximum, so at the top edge randomRotate falls
			// between -20 and -1.
			turnAngleMax = 0;
			turnAngleLow = -20;
		}
		else if (yourMovementObject.transform.position.y < MaxPosition.DownMaxPositionY)
		{
			yourMovementObject.transform.position = new Vector3(yourMovementObject.transform.position.x, MaxPosition.DownMaxPositionY, yourMovementObject.transform.position.z);
			turnAngleLow = 0;
			turnAngleMax = 20;
		}
		else
		{
			// This gives a range of -4 to 4 in the middle band.
			turnAngleLow = -4;
			turnAngleMax = 5;
		}


	}

	public virtual void RandomlyMove()
	{
		RandomX = Random.Range(0.1f, 1.5f);
		randomRotate = Random.Range(turnAngleLow, turnAngleMax);
		RandomY = Random.Range(-2, 2);
		CancelInvoke("RandomlyMove");
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "SilverCoin" || other.gameObject.tag == "GoldCoin" || other.gameObject.tag == "Platinacoin" || other.gameObject.tag == "diamond" || other.gameObject.tag == "Goldbar")
		{
			// Only the first coin to enter becomes the target until haveTarget is cleared.
			if (!haveTarget)
			{
				targetCoin = other.gameObject.transform;
				haveTarget = true;
			}
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.transform == targetCoin)
		{
			targetCoin = null;
			haveTarget = false;
			// When the target leaves, the cooldown restarts, so a chase cannot begin again at
			// once.
			pickUpCoinCooldownTimer = 0;
		}
	}
}
