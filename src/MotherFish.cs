/// <summary>
/// Steers one fish inside a band that covers the full screen width and the top 60% of its height,
/// and spawns a new fish at its position at fixed intervals. Start turns viewport edges into world
/// bounds on the MaxPosition object. Each Update advances a timer; once it passes
/// spawnNoobFishCooldown seconds, Update shows an effect and starts the spawnNoobFish coroutine. It
/// then queues RandomlyMove, moves along local x, turns about z and clamps to the bounds. The
/// shared vector field carries the spawn point from Update into the coroutine.
/// </summary>
[System.Serializable]
public class MotherFish : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform MotherFishPrefab;
	public UnityEngine.Transform prefabSpawnFishEffect;
	public UnityEngine.Transform prefabMotherFishEffect;
	public UnityEngine.Transform prefabNoobFish;
	public UnityEngine.Transform instanceNoobFish;
	public MaxPosition MaxPosition;
	public float randomRate = 1f;
	public float moveSpeed = 1f;
	public float turnSpeed = 0.1f;
	public int turnAngleLow = -5;
	public int turnAngleMax = 5;
	public int spawnNoobFishCooldown;
	public float spawnNoobFishTimer;
	public UnityEngine.Vector2 vector;

	private int randomRotate;
	public float RandomX;
	private int RandomY;
	public virtual void Start()
	{
		// Only x is kept from the first two converted points and only y from the last two, giving
		// viewport x 0 to 1 and y 0.4 to 1.
		vector = new UnityEngine.Vector2(0, 0.8f);
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
		this.MaxPosition.DownMaxPositionX = vector.x;
		vector = new UnityEngine.Vector2(1, 0);
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
		this.MaxPosition.UpMaxPositionX = vector.x;
		vector = new UnityEngine.Vector2(0, 0.4f);
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
		this.MaxPosition.DownMaxPositionY = vector.y;
		vector = new UnityEngine.Vector2(0, 1);
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
		this.MaxPosition.UpMaxPositionY = vector.y;
	}

	public virtual void Update()
	{
		Invoke("RandomlyMove", randomRate);
		// The check is strictly greater, and the reset goes to 0, so overshoot is dropped. With a
		// cooldown of 2 and 0.5 s frames the timer reads 0.5, 1, 1.5, 2, 2.5 and fires on the
		// fifth frame. A cooldown of 0 fires on every frame with nonzero deltaTime.
		spawnNoobFishTimer += UnityEngine.Time.deltaTime;
		if (spawnNoobFishTimer > spawnNoobFishCooldown)
		{
			// The coroutine runs up to its first yield inside StartCoroutine, then reads vector
			// again 0.3 s later, so the fish appears wherever vector points at that time.
			vector = new UnityEngine.Vector2(MotherFishPrefab.transform.position.x, MotherFishPrefab.transform.position.y);
			UnityEngine.Object.Instantiate(prefabMotherFishEffect, vector, UnityEngine.Quaternion.identity);
			StartCoroutine(spawnNoobFish());
			spawnNoobFishTimer = 0;
		}
		// RandomX is 0 until RandomlyMove first runs (unless set in the inspector), then always 1.
		MotherFishPrefab.Translate(new UnityEngine.Vector3(RandomX, 0, 0) * moveSpeed * UnityEngine.Time.deltaTime);
		transform.Rotate(new UnityEngine.Vector3(0, 0, randomRotate) * turnSpeed * UnityEngine.Time.deltaTime);
		if (MotherFishPrefab.transform.position.x > this.MaxPosition.UpMaxPositionX - 0.3f)
		{
			UnityEngine.Vector3 position = MotherFishPrefab.transform.position;
			position.x = this.MaxPosition.UpMaxPositionX - 0.3f;
			MotherFishPrefab.transform.position = position;
			// The radian overload makes PI a half turn about world up, which reverses local x so
			// movement heads back inward.
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
		else if (MotherFishPrefab.transform.position.x < this.MaxPosition.DownMaxPositionX + 0.3f)
		{
			UnityEngine.Vector3 position = MotherFishPrefab.transform.position;
			position.x = this.MaxPosition.DownMaxPositionX + 0.3f;
			MotherFishPrefab.transform.position = position;
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
		if (MotherFishPrefab.transform.position.y > this.MaxPosition.UpMaxPositionY - 0.3f)
		{
			UnityEngine.Vector3 position = MotherFishPrefab.transform.position;
			position.y = this.MaxPosition.UpMaxPositionY - 0.3f;
			MotherFishPrefab.transform.position = position;
			// Near the top only -20 to -1 can be picked, at the bottom 0 to 19 (that bound has no
			// 0.3 margin), and elsewhere -4 to 4. These writes replace inspector values on every
			// frame.
			turnAngleMax = 0;
			turnAngleLow = -20;
		}
		else if (MotherFishPrefab.transform.position.y < this.MaxPosition.DownMaxPositionY)
		{
			UnityEngine.Vector3 position = MotherFishPrefab.transform.position;
			position.y = this.MaxPosition.DownMaxPositionY;
			MotherFishPrefab.transform.position = position;
			turnAngleLow = 0;
			turnAngleMax = 20;
		}
		else
		{
			turnAngleLow = -4;
			turnAngleMax = 5;
		}
	}

	public virtual void RandomlyMove()
	{
		// Random.Range with equal int bounds returns that bound, so RandomX is always 1.
		RandomX = UnityEngine.Random.Range(1, 1);
		randomRotate = UnityEngine.Random.Range(turnAngleLow, turnAngleMax);
		RandomY = UnityEngine.Random.Range(-2, 2);
		CancelInvoke("RandomlyMove");
	}

	public virtual System.Collections.IEnumerator spawnNoobFish()
	{
		UnityEngine.Object.Instantiate(prefabSpawnFishEffect, vector, UnityEngine.Quaternion.identity);
		// The spawn effect shows for 0.3 s before the fish appears, and the fish then has its z
		// set to 0.
		yield return new UnityEngine.WaitForSeconds(0.3f);
		instanceNoobFish = (UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabNoobFish, vector, UnityEngine.Quaternion.identity);
		UnityEngine.Vector3 position = instanceNoobFish.position;
		position.z = 0;
		instanceNoobFish.position = position;
	}
}
