/// <summary>
/// Steers one fish inside a band that covers the full screen width and the top 60% of its height,
/// and at startup places two more fish from a prefab at two marker transforms. Start stores a flag
/// in PlayerPrefs, turns viewport edges into world bounds on the MaxPosition object, then spawns
/// the two fish. Each Update queues RandomlyMove, which picks a new turn value and cancels its
/// queued calls. It then moves FatherFishPrefab along its local x and turns this object about z,
/// and clamps the fish when it leaves the band.
/// </summary>
[System.Serializable]
public class Fatherfish : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform FatherFishPrefab;
	public UnityEngine.Transform fishpos1;
	public UnityEngine.Transform fishpos2;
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
		UnityEngine.PlayerPrefs.SetInt("Fatherfish", 1);
		UnityEngine.PlayerPrefs.Save();
		// Only x is kept from the first two converted points and only y from the last two, so
		// viewport x 0 to 1 and y 0.4 to 1 become the bounds.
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
		spawnNoobFishLvL2();
	}

	public virtual void Update()
	{
		// A call is queued every frame, but the first one to fire cancels all pending ones, so new
		// values are picked about once per randomRate seconds.
		Invoke("RandomlyMove", randomRate);
		// RandomX is 0 until RandomlyMove first runs (unless set in the inspector), then always 1,
		// so speed becomes moveSpeed units per second along the fish's own x.
		FatherFishPrefab.Translate(new UnityEngine.Vector3(RandomX, 0, 0) * moveSpeed * UnityEngine.Time.deltaTime);
		transform.Rotate(new UnityEngine.Vector3(0, 0, randomRotate) * turnSpeed * UnityEngine.Time.deltaTime);
		if (FatherFishPrefab.transform.position.x > this.MaxPosition.UpMaxPositionX - 0.3f)
		{
			UnityEngine.Vector3 position = FatherFishPrefab.transform.position;
			position.x = this.MaxPosition.UpMaxPositionX - 0.3f;
			FatherFishPrefab.transform.position = position;
			// This RotateAround overload takes radians, so PI is a half turn about world up, which
			// reverses local x so the next Translate heads back inward.
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
		else if (FatherFishPrefab.transform.position.x < this.MaxPosition.DownMaxPositionX + 0.3f)
		{
			UnityEngine.Vector3 position = FatherFishPrefab.transform.position;
			position.x = this.MaxPosition.DownMaxPositionX + 0.3f;
			FatherFishPrefab.transform.position = position;
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
		if (FatherFishPrefab.transform.position.y > this.MaxPosition.UpMaxPositionY - 0.3f)
		{
			UnityEngine.Vector3 position = FatherFishPrefab.transform.position;
			position.y = this.MaxPosition.UpMaxPositionY - 0.3f;
			FatherFishPrefab.transform.position = position;
			// Near the top only -20 to -1 can be picked, because int Range excludes its max; with
			// turnSpeed 0.1 a pick of -20 turns 2 degrees per second.
			turnAngleMax = 0;
			turnAngleLow = -20;
		}
		else if (FatherFishPrefab.transform.position.y < this.MaxPosition.DownMaxPositionY)
		{
			UnityEngine.Vector3 position = FatherFishPrefab.transform.position;
			// Unlike the other three bounds, the bottom one has no 0.3 margin.
			position.y = this.MaxPosition.DownMaxPositionY;
			FatherFishPrefab.transform.position = position;
			turnAngleLow = 0;
			turnAngleMax = 20;
		}
		else
		{
			// Inside the band the pick is -4 to 4; these writes replace any inspector values on
			// every frame.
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

	public virtual void spawnNoobFishLvL2()
	{
		vector = new UnityEngine.Vector2(fishpos1.transform.position.x, fishpos1.transform.position.y);
		// The second spawn overwrites instanceNoobFish, so it ends up referring only to the fish
		// at fishpos2.
		instanceNoobFish = (UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabNoobFish, vector, UnityEngine.Quaternion.identity);
		UnityEngine.Vector3 fishPosition = instanceNoobFish.position;
		fishPosition.z = 0;
		instanceNoobFish.position = fishPosition;
		vector = new UnityEngine.Vector2(fishpos2.transform.position.x, fishpos2.transform.position.y);
		instanceNoobFish = (UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabNoobFish, vector, UnityEngine.Quaternion.identity);
		fishPosition = instanceNoobFish.position;
		fishPosition.z = 0;
		instanceNoobFish.position = fishPosition;
	}
}
