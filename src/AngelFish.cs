/// <summary>
/// Drives a fish that wanders inside the camera view and revives dead fish it touches. Start turns
/// viewport points into world bounds stored in MaxPosition. Update moves the fish along its local
/// x, applies a random turn, clamps it to those bounds and narrows the turn range near the top or
/// bottom. RandomlyMove, fired through Invoke, resamples the turn from that range. A cooldown timer
/// in Update arms readyToRessurect, and the trigger coroutine spends it: touching an object tagged
/// deadfish1 to deadfish5 replaces it with a new fish of the matching level plus an effect.
/// </summary>
[System.Serializable]
public class AngelFish : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Transform that is moved and clamped each frame. Rotations go to this component's own
	/// transform, so turning and reversing only steer it when it is that transform or lies under
	/// it.
	/// </summary>
	public UnityEngine.Transform AngelFishPrefab;

	public UnityEngine.Transform noobfishPrefab;

	/// <summary>
	/// Last fish spawned by a revive; each revive overwrites it.
	/// </summary>
	private UnityEngine.Transform InstancenoobfishPrefab;

	public UnityEngine.Transform resurrectEffect;

	private UnityEngine.Transform InstanceresurrectEffect;

	public MaxPosition MaxPosition;

	/// <summary>
	/// Delay in seconds handed to Invoke for the next RandomlyMove, so turn values are resampled
	/// about once per randomRate.
	/// </summary>
	public float randomRate = 1f;

	public float moveSpeed = 1f;

	public float turnSpeed = 0.1f;

	/// <summary>
	/// Bounds for the integer Random.Range in RandomlyMove, with the upper one excluded. Update
	/// rewrites both every frame, so Inspector values are replaced on the first frame.
	/// </summary>
	public int turnAngleLow = -5;

	public int turnAngleMax = 5;

	/// <summary>
	/// Turn rate in degrees per second before turnSpeed scaling; with turnSpeed 0.1 and
	/// randomRotate 4, the fish turns 0.4 degrees per second.
	/// </summary>
	public int randomRotate;

	public float RandomX;

	public int RandomY;

	/// <summary>
	/// Seconds that must pass since the last revive before readyToRessurect turns true.
	/// </summary>
	public float resurrectionCooldown;

	public bool readyToRessurect;

	public float ressurectionTimer;

	public virtual void  Start()
	{
		readyToRessurect = false;
		// Bounds come from viewport points: x from the left and right edges, bottom y at 40
		// percent of the screen height and top y at the top edge, so the fish stays in the upper
		// 60 percent of the view.
		UnityEngine.Vector2 screenPosition = new UnityEngine.Vector2(0, 0);
		screenPosition = UnityEngine.Camera.main.ViewportToWorldPoint(screenPosition);
		MaxPosition.DownMaxPositionX = screenPosition.x;
		screenPosition = new UnityEngine.Vector2(1, 0);
		screenPosition = UnityEngine.Camera.main.ViewportToWorldPoint(screenPosition);
		MaxPosition.UpMaxPositionX = screenPosition.x;
		screenPosition = new UnityEngine.Vector2(0, 0.4f);
		screenPosition = UnityEngine.Camera.main.ViewportToWorldPoint(screenPosition);
		MaxPosition.DownMaxPositionY = screenPosition.y;
		screenPosition = new UnityEngine.Vector2(0, 1);
		screenPosition = UnityEngine.Camera.main.ViewportToWorldPoint(screenPosition);
		MaxPosition.UpMaxPositionY = screenPosition.y;
	}

	public virtual void  Update()
	{
		// Queues another RandomlyMove every frame. The first one to fire cancels all queued
		// copies, so resampling happens roughly once per randomRate seconds rather than every
		// frame.
		Invoke("RandomlyMove", randomRate);
		// The timer keeps growing past the cooldown; only a revive resets it.
		ressurectionTimer += UnityEngine.Time.deltaTime;
		if (ressurectionTimer >= resurrectionCooldown)
		{
			readyToRessurect = true;
		}
		// Moves along the transform's own x axis, so after a half turn about up the same call
		// moves the other way.
		AngelFishPrefab.Translate(new UnityEngine.Vector3(RandomX, 0, 0) * moveSpeed * UnityEngine.Time.deltaTime);
		transform.Rotate(new UnityEngine.Vector3(0, 0, randomRotate) * turnSpeed * UnityEngine.Time.deltaTime);
		// Horizontal edges keep a 0.3 unit margin: on crossing, x is pinned to the margin and the
		// fish turns around. For example, with UpMaxPositionX 5, x 4.8 is set back to 4.7.
		if (AngelFishPrefab.transform.position.x > MaxPosition.UpMaxPositionX - 0.3f)
		{
			float counterSpot = MaxPosition.UpMaxPositionX - 0.3f;
			UnityEngine.Vector3 temp = AngelFishPrefab.transform.position;
			temp.x = counterSpot;
			AngelFishPrefab.transform.position = temp;
			// This RotateAround overload takes radians, so Mathf.PI is a half turn about the world
			// up axis.
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
		else if (AngelFishPrefab.transform.position.x < MaxPosition.DownMaxPositionX + 0.3f)
		{
			float counterSpot = MaxPosition.DownMaxPositionX + 0.3f;
			UnityEngine.Vector3 temp = AngelFishPrefab.transform.position;
			temp.x = counterSpot;
			AngelFishPrefab.transform.position = temp;
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
		// Vertical clamping only changes the allowed turn range, and the new range takes effect at
		// the next RandomlyMove.
		if (AngelFishPrefab.transform.position.y > MaxPosition.UpMaxPositionY - 0.3f)
		{
			float counterSpot = MaxPosition.UpMaxPositionY - 0.3f;
			UnityEngine.Vector3 temp = AngelFishPrefab.transform.position;
			temp.y = counterSpot;
			AngelFishPrefab.transform.position = temp;
			// Near the top, RandomlyMove can only draw -40 to -1, which pushes the turn to one
			// side.
			turnAngleMax = 0;
			turnAngleLow = -40;
		}
		else if (AngelFishPrefab.transform.position.y < MaxPosition.DownMaxPositionY)
		{
			// The bottom bound has no margin, unlike the other three, and its range of 0 to 39
			// pushes the turn the other way.
			float counterSpot = MaxPosition.DownMaxPositionY;
			UnityEngine.Vector3 temp = AngelFishPrefab.transform.position;
			temp.y = counterSpot;
			AngelFishPrefab.transform.position = temp;
			turnAngleLow = 0;
			turnAngleMax = 40;
		}
		else
		{
			// Between the bounds the draw is -4 to 4, because the upper bound 5 is excluded.
			turnAngleLow = -4;
			turnAngleMax = 5;
		}
	}

	/// <summary>
	/// This runs as a coroutine. readyToRessurect is checked and cleared before the 0.6 s wait, so
	/// no other touch revives during it, and the dead fish is destroyed only at the end.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		// Tags are checked in order, but the first match clears readyToRessurect, so at most one
		// branch runs per touch.
		if (other.gameObject.tag == "deadfish1" && readyToRessurect)
		{
			readyToRessurect = false;
			ressurectionTimer = 0;
			// Update keeps adding time to ressurectionTimer during this wait.
			yield return new UnityEngine.WaitForSeconds(0.6f);
			// Only x and y of the dead fish are kept; the Vector2 becomes a Vector3 with z 0 when
			// passed to Instantiate.
			UnityEngine.Vector2 instancePos = new UnityEngine.Vector2(other.gameObject.transform.position.x, other.gameObject.transform.position.y);
			InstancenoobfishPrefab = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(noobfishPrefab, instancePos, UnityEngine.Quaternion.identity));
			UnityEngine.Vector3 fishPosition = InstancenoobfishPrefab.position;
			fishPosition.z = 0;
			InstancenoobfishPrefab.position = fishPosition;
			// Both messages need a receiver on the spawned fish, since SendMessage with default
			// options logs an error when none exists. Level 1 gets a level-up limit of 3; later
			// branches pair level 2 with 4, 3 with 8 and 4 with 15.
			InstancenoobfishPrefab.gameObject.SendMessage("setFishLevel", 1);
			InstancenoobfishPrefab.gameObject.SendMessage("setLevelUpLimit", 3);
			InstanceresurrectEffect = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(resurrectEffect, instancePos, UnityEngine.Quaternion.identity));
			UnityEngine.Vector3 effectPosition = InstanceresurrectEffect.transform.position;
			// The effect sits at z 5 while the new fish sits at z 0.
			effectPosition.z = 5;
			InstanceresurrectEffect.transform.position = effectPosition;
			readyToRessurect = false;
			// Resetting again here makes the cooldown count from the spawn rather than from the
			// touch, since the timer kept advancing during the wait.
			ressurectionTimer = 0;
			// The dead fish is removed only after its replacement and effect exist.
			UnityEngine.Object.Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "deadfish2" && readyToRessurect)
		{
			readyToRessurect = false;
			ressurectionTimer = 0;
			yield return new UnityEngine.WaitForSeconds(0.6f);
			UnityEngine.Vector2 instancePos = new UnityEngine.Vector2(other.gameObject.transform.position.x, other.gameObject.transform.position.y);
			InstancenoobfishPrefab = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(noobfishPrefab, instancePos, UnityEngine.Quaternion.identity));
			UnityEngine.Vector3 fishPosition = InstancenoobfishPrefab.position;
			fishPosition.z = 0;
			InstancenoobfishPrefab.position = fishPosition;
			// Levels 2 and 3 wait another 0.2 seconds, so the new fish exists that long before its
			// level messages arrive.
			yield return new UnityEngine.WaitForSeconds(0.2f);
			InstancenoobfishPrefab.gameObject.SendMessage("setFishLevel", 2);
			InstancenoobfishPrefab.gameObject.SendMessage("setLevelUpLimit", 4);
			InstanceresurrectEffect = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(resurrectEffect, instancePos, UnityEngine.Quaternion.identity));
			UnityEngine.Vector3 effectPosition = InstanceresurrectEffect.transform.position;
			effectPosition.z = 5;
			InstanceresurrectEffect.transform.position = effectPosition;
			readyToRessurect = false;
			ressurectionTimer = 0;
			UnityEngine.Object.Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "deadfish3" && readyToRessurect)
		{
			readyToRessurect = false;
			ressurectionTimer = 0;
			yield return new UnityEngine.WaitForSeconds(0.6f);
			UnityEngine.Vector2 instancePos = new UnityEngine.Vector2(other.gameObject.transform.position.x, other.gameObject.transform.position.y);
			InstancenoobfishPrefab = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(noobfishPrefab, instancePos, UnityEngine.Quaternion.identity));
			UnityEngine.Vector3 fishPosition = InstancenoobfishPrefab.position;
			fishPosition.z = 0;
			InstancenoobfishPrefab.position = fishPosition;
			yield return new UnityEngine.WaitForSeconds(0.2f);
			InstancenoobfishPrefab.gameObject.SendMessage("setFishLevel", 3);
			InstancenoobfishPrefab.gameObject.SendMessage("setLevelUpLimit", 8);
			InstanceresurrectEffect = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(resurrectEffect, instancePos, UnityEngine.Quaternion.identity));
			UnityEngine.Vector3 effectPosition = InstanceresurrectEffect.transform.position;
			effectPosition.z = 5;
			InstanceresurrectEffect.transform.position = effectPosition;
			readyToRessurect = false;
			ressurectionTimer = 0;
			UnityEngine.Object.Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "deadfish4" && readyToRessurect)
		{
			readyToRessurect = false;
			ressurectionTimer = 0;
			yield return new UnityEngine.WaitForSeconds(0.6f);
			UnityEngine.Vector2 instancePos = new UnityEngine.Vector2(other.gameObject.transform.position.x, other.gameObject.transform.position.y);
			InstancenoobfishPrefab = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(noobfishPrefab, instancePos, UnityEngine.Quaternion.identity));
			UnityEngine.Vector3 fishPosition = InstancenoobfishPrefab.position;
			fishPosition.z = 0;
			InstancenoobfishPrefab.position = fishPosition;
			InstancenoobfishPrefab.gameObject.SendMessage("setFishLevel", 4);
			InstancenoobfishPrefab.gameObject.SendMessage("setLevelUpLimit", 15);
			InstanceresurrectEffect = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(resurrectEffect, instancePos, UnityEngine.Quaternion.identity));
			UnityEngine.Vector3 effectPosition = InstanceresurrectEffect.transform.position;
			effectPosition.z = 5;
			InstanceresurrectEffect.transform.position = effectPosition;
			readyToRessurect = false;
			ressurectionTimer = 0;
			UnityEngine.Object.Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "deadfish5" && readyToRessurect)
		{
			readyToRessurect = false;
			ressurectionTimer = 0;
			yield return new UnityEngine.WaitForSeconds(0.6f);
			UnityEngine.Vector2 instancePos = new UnityEngine.Vector2(other.gameObject.transform.position.x, other.gameObject.transform.position.y);
			InstancenoobfishPrefab = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(noobfishPrefab, instancePos, UnityEngine.Quaternion.identity));
			UnityEngine.Vector3 fishPosition = InstancenoobfishPrefab.position;
			fishPosition.z = 0;
			InstancenoobfishPrefab.position = fishPosition;
			// Level 5 receives no level-up limit, and its effect is placed at the new fish's
			// position instead of the dead fish's.
			InstancenoobfishPrefab.gameObject.SendMessage("setFishLevel", 5);
			InstanceresurrectEffect = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(resurrectEffect, InstancenoobfishPrefab.position, UnityEngine.Quaternion.identity));
			UnityEngine.Vector3 effectPosition = InstanceresurrectEffect.transform.position;
			effectPosition.z = 5;
			InstanceresurrectEffect.transform.position = effectPosition;
			readyToRessurect = false;
			ressurectionTimer = 0;
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}

	public virtual void  RandomlyMove()
	{
		// Integer Random.Range with equal bounds returns that bound, so RandomX is always 1 and
		// the speed comes from moveSpeed alone.
		RandomX = UnityEngine.Random.Range(1, 1);
		randomRotate = UnityEngine.Random.Range(turnAngleLow, turnAngleMax);
		RandomY = UnityEngine.Random.Range(-2, 2);
		// Cancelling here also clears the copies that Update queued in the meantime.
		CancelInvoke("RandomlyMove");
	}
}
