/// <summary>
/// Moves a boat back and forth across the screen and drops batches of food at random intervals.
/// Start picks the first interval and takes world bounds from viewport points. Update advances the
/// timer and starts the DropFood coroutine when the interval is reached, then moves the boat and
/// turns it around 1 unit inside the screen edges.
/// </summary>
[System.Serializable]
public class Boat : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform theBoat;

	public float moveSpeed;

	public MaxPosition MaxPosition;

	public UnityEngine.Transform foodPrefab;

	public UnityEngine.Transform instanceFood;

	public int foodNumber;

	public int RandomfoodDropTime;

	public float lowRandonFoodtime;

	public float maxRandonFoodtime;

	public float foodDropTimer;

	public virtual void  Start()
	{
		// The float draw is truncated to whole seconds; for example, 4.9 drawn between 3 and 7
		// becomes 4.
		RandomfoodDropTime = ((int)UnityEngine.Random.Range(lowRandonFoodtime, maxRandonFoodtime));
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
		foodDropTimer += UnityEngine.Time.deltaTime;
		// A new interval is drawn before the drop starts, so a batch can still be spawning when
		// the next one begins if the interval is shorter than foodNumber times 0.2 seconds.
		if (foodDropTimer >= RandomfoodDropTime)
		{
			RandomfoodDropTime = ((int)UnityEngine.Random.Range(lowRandonFoodtime, maxRandonFoodtime));
			foodDropTimer = 0;
			StartCoroutine(DropFood(foodPrefab));
		}
		theBoat.Translate(new UnityEngine.Vector2(1, 0) * moveSpeed * UnityEngine.Time.deltaTime);
		if (theBoat.transform.position.x > MaxPosition.UpMaxPositionX - 1)
		{
			float counterSpot = MaxPosition.UpMaxPositionX - 1;
			UnityEngine.Vector3 temp = theBoat.transform.position;
			temp.x = counterSpot;
			theBoat.transform.position = temp;
			// This RotateAround overload takes radians, so Mathf.PI reverses the boat's local x
			// direction of travel.
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
		else if (theBoat.transform.position.x < MaxPosition.DownMaxPositionX + 1)
		{
			float counterSpot = MaxPosition.DownMaxPositionX + 1;
			UnityEngine.Vector3 temp = theBoat.transform.position;
			temp.x = counterSpot;
			theBoat.transform.position = temp;
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
	}

	/// <summary>
	/// Spawns foodNumber items 0.2 seconds apart, rereading the boat's position each time so the
	/// food trails the moving boat; a foodNumber of zero or less spawns nothing.
	/// </summary>
	public virtual System.Collections.IEnumerator DropFood(UnityEngine.Transform prefab)
	{
		UnityEngine.Vector2 instancePos = new UnityEngine.Vector2(theBoat.position.x, theBoat.position.y);
		for (int i = 0; i < foodNumber; i++)
		{
			instancePos = new UnityEngine.Vector2(theBoat.position.x, theBoat.position.y);
			UnityEngine.Object.Instantiate(prefab, instancePos, UnityEngine.Quaternion.identity);
			yield return new UnityEngine.WaitForSeconds(0.2f);
		}
	}
}
