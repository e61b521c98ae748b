/// <summary>
/// Walks a crab back and forth between world x positions taken from 20 and 80 percent of the
/// viewport width, and briefly halts coins that touch it.
/// </summary>
[System.Serializable]
public class Crab : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform CrabPrefab;

	public float moveSpeed = 1f;

	public MaxPosition MaxPosition;

	public virtual void  Start()
	{
		// Only the x of each viewport point is used, so the y values 0.8 and 0 have no effect. The
		// crab stays in the middle 60 percent of the screen width, less a 0.3 unit margin on each
		// side.
		UnityEngine.Vector2 screenPosition = new UnityEngine.Vector2(0.2f, 0.8f);
		screenPosition = UnityEngine.Camera.main.ViewportToWorldPoint(screenPosition);
		MaxPosition.DownMaxPositionX = screenPosition.x;
		screenPosition = new UnityEngine.Vector2(0.8f, 0);
		screenPosition = UnityEngine.Camera.main.ViewportToWorldPoint(screenPosition);
		MaxPosition.UpMaxPositionX = screenPosition.x;
	}

	public virtual void  Update()
	{
		CrabPrefab.Translate(new UnityEngine.Vector3(1, 0, 0) * moveSpeed * UnityEngine.Time.deltaTime);
		if (CrabPrefab.transform.position.x > MaxPosition.UpMaxPositionX - 0.3f)
		{
			float counterSpot = MaxPosition.UpMaxPositionX - 0.3f;
			UnityEngine.Vector3 temp = CrabPrefab.transform.position;
			temp.x = counterSpot;
			CrabPrefab.transform.position = temp;
			// A half turn in radians about world up reverses the crab's local x direction of
			// travel.
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
		else if (CrabPrefab.transform.position.x < MaxPosition.DownMaxPositionX + 0.3f)
		{
			float counterSpot = MaxPosition.DownMaxPositionX + 0.3f;
			UnityEngine.Vector3 temp = CrabPrefab.transform.position;
			temp.x = counterSpot;
			CrabPrefab.transform.position = temp;
			transform.RotateAround(UnityEngine.Vector3.up, UnityEngine.Mathf.PI);
		}
	}

	public virtual void  OnTriggerEnter(UnityEngine.Collider other)
	{
		// Any of the six listed tags receives StopForSeconds with 3 seconds, and that object needs
		// a receiver or SendMessage logs an error.
		if (other.gameObject.tag == "GoldCoin" || other.gameObject.tag == "SilverCoin" || other.gameObject.tag == "Coin" || other.gameObject.tag == "Goldbar" || other.gameObject.tag == "Platinacoin" || other.gameObject.tag == "diamond")
		{
			other.gameObject.SendMessage("StopForSeconds", 3f);
		}
	}
}
