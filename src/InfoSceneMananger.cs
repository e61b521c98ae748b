/// <summary>
/// Runs an information screen. At startup it places a background and four page objects in the
/// camera view, then on each left click it raycasts under the pointer to switch pages or start a
/// level. The pages share the same x and y and differ only in z, so choosing a page moves it to z
/// -3 and the other three to 0. A click on an object tagged startgame loads the level whose name is
/// stored in PlayerPrefs under WhatLevelToLoad. Update works on the four instance fields that Start
/// fills in.
/// </summary>
[System.Serializable]
public class InfoSceneMananger : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip buttonsSound;
	public UnityEngine.Transform prefabBG;
	public UnityEngine.Transform instanceBG;
	public UnityEngine.Transform page1;
	public UnityEngine.Transform instancepage1;
	public UnityEngine.Transform page2;
	public UnityEngine.Transform instancepage2;
	public UnityEngine.Transform page3;
	public UnityEngine.Transform instancepage3;
	public UnityEngine.Transform page4;
	public UnityEngine.Transform instancepage4;
	private UnityEngine.Ray ray;
	private UnityEngine.RaycastHit hit;

	public virtual void Start()
	{
		UnityEngine.Vector3 position = new UnityEngine.Vector3(0.5f, 0.5f);
		position = UnityEngine.Camera.main.ViewportToWorldPoint(position);
		instanceBG = (UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabBG, position, UnityEngine.Quaternion.identity);
		// After the local z shift, z is then set to 10 outright, so the background ends at world z
		// 10 whatever the Translate did.
		instanceBG.transform.Translate(0, 0, 10);
		UnityEngine.Vector3 bgPosition = instanceBG.position;
		bgPosition.z = 10;
		instanceBG.position = bgPosition;
		// Every page sits at 55% of the view height, slightly above centre. page1 starts at z -5
		// while the others start at 0, so it alone begins off their shared plane.
		UnityEngine.Vector3 page1Point = new UnityEngine.Vector3(0.5f, 0.55f);
		page1Point = UnityEngine.Camera.main.ViewportToWorldPoint(page1Point);
		instancepage1 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(page1, page1Point, UnityEngine.Quaternion.identity);
		UnityEngine.Vector3 page1Position = instancepage1.position;
		page1Position.z = -5;
		instancepage1.position = page1Position;
		UnityEngine.Vector3 page2Point = new UnityEngine.Vector3(0.5f, 0.55f);
		page2Point = UnityEngine.Camera.main.ViewportToWorldPoint(page2Point);
		instancepage2 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(page2, page2Point, UnityEngine.Quaternion.identity);
		UnityEngine.Vector3 page2Position = instancepage2.position;
		page2Position.z = 0;
		instancepage2.position = page2Position;
		UnityEngine.Vector3 page3Point = new UnityEngine.Vector3(0.5f, 0.55f);
		page3Point = UnityEngine.Camera.main.ViewportToWorldPoint(page3Point);
		instancepage3 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(page3, page3Point, UnityEngine.Quaternion.identity);
		UnityEngine.Vector3 page3Position = instancepage3.position;
		page3Position.z = 0;
		instancepage3.position = page3Position;
		UnityEngine.Vector3 page4Point = new UnityEngine.Vector3(0.5f, 0.55f);
		page4Point = UnityEngine.Camera.main.ViewportToWorldPoint(page4Point);
		instancepage4 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(page4, page4Point, UnityEngine.Quaternion.identity);
		UnityEngine.Vector3 page4Position = instancepage4.position;
		page4Position.z = 0;
		instancepage4.position = page4Position;
	}

	public virtual void Update()
	{
		// Physics.Raycast only finds objects with 3D colliders, so the objects tagged page1 to
		// page4 and startgame need them for clicks to register.
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
			if (UnityEngine.Physics.Raycast(ray, out hit))
			{
				// The click sound plays for any collider hit, tagged or not, before the tag is
				// checked.
				UnityEngine.AudioSource.PlayClipAtPoint(buttonsSound, hit.transform.position);
				// An object has one tag, so at most one of these branches runs per click.
				// Selecting page1 moves it from its starting -5 to -3, so its depth after a click
				// differs from its depth at startup.
				if (hit.transform.tag == "page1")
				{
					UnityEngine.Vector3 page1Position = instancepage1.position;
					page1Position.z = -3;
					instancepage1.position = page1Position;
					UnityEngine.Vector3 page2Position = instancepage2.position;
					page2Position.z = 0;
					instancepage2.position = page2Position;
					UnityEngine.Vector3 page3Position = instancepage3.position;
					page3Position.z = 0;
					instancepage3.position = page3Position;
					UnityEngine.Vector3 page4Position = instancepage4.position;
					page4Position.z = 0;
					instancepage4.position = page4Position;
				}
				if (hit.transform.tag == "page2")
				{
					UnityEngine.Vector3 page1Position = instancepage1.position;
					page1Position.z = 0;
					instancepage1.position = page1Position;
					UnityEngine.Vector3 page2Position = instancepage2.position;
					page2Position.z = -3;
					instancepage2.position = page2Position;
					UnityEngine.Vector3 page3Position = instancepage3.position;
					page3Position.z = 0;
					instancepage3.position = page3Position;
					UnityEngine.Vector3 page4Position = instancepage4.position;
					page4Position.z = 0;
					instancepage4.position = page4Position;
				}
				if (hit.transform.tag == "page3")
				{
					UnityEngine.Vector3 page1Position = instancepage1.position;
					page1Position.z = 0;
					instancepage1.position = page1Position;
					UnityEngine.Vector3 page2Position = instancepage2.position;
					page2Position.z = 0;
					instancepage2.position = page2Position;
					UnityEngine.Vector3 page3Position = instancepage3.position;
					page3Position.z = -3;
					instancepage3.position = page3Position;
					UnityEngine.Vector3 page4Position = instancepage4.position;
					page4Position.z = 0;
					instancepage4.position = page4Position;
				}
				if (hit.transform.tag == "page4")
				{
					UnityEngine.Vector3 page1Position = instancepage1.position;
					page1Position.z = 0;
					instancepage1.position = page1Position;
					UnityEngine.Vector3 page2Position = instancepage2.position;
					page2Position.z = 0;
					instancepage2.position = page2Position;
					UnityEngine.Vector3 page3Position = instancepage3.position;
					page3Position.z = 0;
					instancepage3.position = page3Position;
					UnityEngine.Vector3 page4Position = instancepage4.position;
					page4Position.z = -3;
					instancepage4.position = page4Position;
				}
				if (hit.transform.tag == "startgame")
				{
					// The level name is read at click time, so it reflects whatever is stored in
					// PlayerPrefs at that moment.
					UnityEngine.Application.LoadLevel(UnityEngine.PlayerPrefs.GetString("WhatLevelToLoad"));
				}
			}
		}
	}
}
