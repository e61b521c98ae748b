/// <summary>
/// Drives a wandering creature that zaps one enemy at a time. It moves inside viewport-derived
/// bounds along its local x, with random turns resampled through Invoke and edges that clamp it and
/// narrow the turn range. Trigger callbacks lock onto the first enemy-tagged collider in range and
/// drop it when that collider leaves. Update calls struckEnemy whenever the cooldown has elapsed
/// and a target is held.
/// </summary>
[System.Serializable]
public class Eal : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform yourMovementObject;

	public MaxPosition MaxPosition;

	public float randomRate = 1f;

	public float moveSpeed = 1f;

	public UnityEngine.Transform prefabTunderEffect;

	public UnityEngine.Transform instanceprefabTunderEffect;

	public float tunderTimer;

	public float tunderCooldown;

	public float turnSpeed = 0.1f;

	public int turnAngleLow = -5;

	public int turnAngleMax = 5;

	/// <summary>
	/// Current lock: trigger enter or stay sets it only while it is empty, and exit clears it.
	/// </summary>
	public UnityEngine.Transform targetEnemy;

	public bool haveTarget;

	/// <summary>
	/// Set true in Start, so the first target found is struck as soon as Update sees it.
	/// </summary>
	public bool tunderBoltReady;

	public UnityEngine.Transform shootEffect;

	public UnityEngine.Transform instanceshootEffect;

	private int randomRotate;

	public float RandomX;

	private int RandomY;

	public virtual void  Start()
	{
		targetEnemy = null;
		tunderBoltReady = true;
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
		// The timer restarts at each strike, so with tunderCooldown 2 a target that stays in range
		// is hit at once and then every 2 seconds.
		tunderTimer += UnityEngine.Time.deltaTime;
		if (tunderTimer >= tunderCooldown)
		{
			tunderTimer = 0;
			tunderBoltReady = true;
		}
		// Unity's overloaded comparison makes a destroyed target equal null, so a killed enemy is
		// not struck again.
		if (tunderBoltReady && targetEnemy != null)
		{
			tunderBoltReady = false;
			tunderTimer = 0;
			struckEnemy();
		}
		if (targetEnemy == null)
		{
			haveTarget = false;
		}
		// Queued every frame, but RandomlyMove cancels all pending copies when it fires, so one
		// resample lands about every randomRate seconds.
		Invoke("RandomlyMove", randomRate);
		yourMovementObject.Translate(new UnityEngine.Vector3(1, 0, 0) * moveSpeed * UnityEngine.Time.deltaTime);
		transform.Rotate(new UnityEngine.Vector3(0, 0, randomRotate) * turnSpeed * UnityEngine.Time.deltaTime);
		if (yourMovementObject.transform.position.x > MaxPosition.UpMaxPositionX - 0.3f)
		{
			float counterSpot = MaxPosition.UpMaxPositionX - 0.3f;
			UnityEngine.Vector3 temp = yourMovementObject.transform.position;
			temp.x = counterSpot;
			yourMovementObject.transform.position = temp;
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
		else if (yourMovementObject.transform.position.x < MaxPosition.DownMaxPositionX + 0.3f)
		{
			float counterSpot = MaxPosition.DownMaxPositionX + 0.3f;
			UnityEngine.Vector3 temp = yourMovementObject.transform.position;
			temp.x = counterSpot;
			yourMovementObject.transform.position = temp;
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
		if (yourMovementObject.transform.position.y > MaxPosition.UpMaxPositionY - 0.3f)
		{
			float counterSpot = MaxPosition.UpMaxPositionY - 0.3f;
			UnityEngine.Vector3 temp = yourMovementObject.transform.position;
			temp.y = counterSpot;
			yourMovementObject.transform.position = temp;
			turnAngleMax = 0;
			turnAngleLow = -40;
		}
		else if (yourMovementObject.transform.position.y < MaxPosition.DownMaxPositionY)
		{
			float counterSpot = MaxPosition.DownMaxPositionY;
			UnityEngine.Vector3 temp = yourMovementObject.transform.position;
			temp.y = counterSpot;
			yourMovementObject.transform.position = temp;
			turnAngleLow = 0;
			turnAngleMax = 40;
		}
		else
		{
			turnAngleLow = -4;
			turnAngleMax = 5;
		}
	}

	public virtual void  RandomlyMove()
	{
		// Equal integer bounds return 1, so RandomX is constant.
		RandomX = UnityEngine.Random.Range(1, 1);
		randomRotate = UnityEngine.Random.Range(turnAngleLow, turnAngleMax);
		CancelInvoke("RandomlyMove");
	}

	/// <summary>
	/// Expects targetEnemy to be non-null, which Update checks before calling. The shoot effect is
	/// parented to the mover, set to a fixed local offset and removed after 0.144 seconds. The
	/// target receives decreaseHealthBy2 twice per strike.
	/// </summary>
	public virtual void  struckEnemy()
	{
		instanceshootEffect = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(shootEffect, yourMovementObject.position, UnityEngine.Quaternion.identity));
		instanceshootEffect.transform.parent = yourMovementObject.transform;
		UnityEngine.Vector3 effectPosition = instanceshootEffect.localPosition;
		effectPosition.x = 0.8761571f;
		instanceshootEffect.localPosition = effectPosition;
		effectPosition = instanceshootEffect.localPosition;
		effectPosition.y = 0.1314192f;
		instanceshootEffect.localPosition = effectPosition;
		effectPosition = instanceshootEffect.localPosition;
		effectPosition.z = 0;
		instanceshootEffect.localPosition = effectPosition;
		StartCoroutine(destroySpikeEffect());
		instanceprefabTunderEffect = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabTunderEffect, targetEnemy.transform.position, UnityEngine.Quaternion.identity));
		// Tilts the bolt effect 90 degrees about its local x axis.
		instanceprefabTunderEffect.Rotate(90, 0, 0);
		targetEnemy.gameObject.SendMessage("decreaseHealthBy2");
		targetEnemy.gameObject.SendMessage("decreaseHealthBy2");
	}

	/// <summary>
	/// Destroys whatever instanceshootEffect refers to when the wait ends.
	/// </summary>
	public virtual System.Collections.IEnumerator destroySpikeEffect()
	{
		yield return new UnityEngine.WaitForSeconds(0.144f);
		UnityEngine.Object.Destroy(instanceshootEffect.gameObject);
	}

	/// <summary>
	/// Stay catches enemies that were already overlapping when the previous target left, so a new
	/// lock is taken without a fresh entry.
	/// </summary>
	public virtual void  OnTriggerStay(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Bombershark" || other.gameObject.tag == "deepfishBlack" || other.gameObject.tag == "deepfish" || other.gameObject.tag == "GreatShark" || other.gameObject.tag == "pufferfish" || other.gameObject.tag == "squid")
		{
			if (targetEnemy == null)
			{
				targetEnemy = other.gameObject.transform;
			}
		}
	}

	public virtual void  OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Bombershark" || other.gameObject.tag == "deepfishBlack" || other.gameObject.tag == "deepfish" || other.gameObject.tag == "GreatShark" || other.gameObject.tag == "pufferfish" || other.gameObject.tag == "squid")
		{
			if (targetEnemy == null)
			{
				targetEnemy = other.gameObject.transform;
			}
		}
	}

	public virtual void  OnTriggerExit(UnityEngine.Collider other)
	{
		// Only the locked target clears the lock; other enemies leaving change nothing.
		if (other.gameObject.transform == targetEnemy)
		{
			targetEnemy = null;
		}
	}
}
