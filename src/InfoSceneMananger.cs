/// <summary>
/// Info screen with a background and four stacked pages; clicking a page tab brings that page
/// forward and clicking "startgame" loads the saved level.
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
		// The background is moved to z = 10 behind the pages; the Translate is overridden by the
		// absolute z set after it.
		instanceBG = (UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabBG, position, UnityEngine.Quaternion.identity);
		instanceBG.transform.Translate((float)0, (float)0, (float)10);
		int num = 10;
		UnityEngine.Vector3 position2 = instanceBG.position;
		position2.z = num;
		instanceBG.position = position2;
		UnityEngine.Vector3 position3 = new UnityEngine.Vector3(0.5f, 0.55f);
		position3 = UnityEngine.Camera.main.ViewportToWorldPoint(position3);
		// Page 1 starts at z = -5, in front of the others at 0, so it shows first.
		instancepage1 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(page1, position3, UnityEngine.Quaternion.identity);
		int num4 = -5;
		UnityEngine.Vector3 position4 = instancepage1.position;
		position4.z = num4;
		instancepage1.position = position4;
		UnityEngine.Vector3 position5 = new UnityEngine.Vector3(0.5f, 0.55f);
		position5 = UnityEngine.Camera.main.ViewportToWorldPoint(position5);
		instancepage2 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(page2, position5, UnityEngine.Quaternion.identity);
		int num8 = 0;
		UnityEngine.Vector3 position6 = instancepage2.position;
		position6.z = num8;
		instancepage2.position = position6;
		UnityEngine.Vector3 position7 = new UnityEngine.Vector3(0.5f, 0.55f);
		position7 = UnityEngine.Camera.main.ViewportToWorldPoint(position7);
		instancepage3 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(page3, position7, UnityEngine.Quaternion.identity);
		int num10 = 0;
		UnityEngine.Vector3 position8 = instancepage3.position;
		position8.z = num10;
		instancepage3.position = position8;
		UnityEngine.Vector3 position9 = new UnityEngine.Vector3(0.5f, 0.55f);
		position9 = UnityEngine.Camera.main.ViewportToWorldPoint(position9);
		instancepage4 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(page4, position9, UnityEngine.Quaternion.identity);
		int num13 = 0;
		UnityEngine.Vector3 position10 = instancepage4.position;
		position10.z = num13;
		instancepage4.position = position10;
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
			// Needs colliders on the tagged objects; a miss does nothing and plays no sound.
			if (UnityEngine.Physics.Raycast(ray, out hit))
			{
				UnityEngine.AudioSource.PlayClipAtPoint(buttonsSound, hit.transform.position);
				// Exactly one page moves to z = -3 in front while the rest go back to 0; the tags
				// are checked independently, so each branch must reset all four pages.
				if (hit.transform.tag == "page1")
				{
					int num = -3;
					UnityEngine.Vector3 position = instancepage1.position;
					position.z = num;
					instancepage1.position = position;
					int num3 = 0;
					UnityEngine.Vector3 position2 = instancepage2.position;
					position2.z = num3;
					instancepage2.position = position2;
					int num5 = 0;
					UnityEngine.Vector3 position3 = instancepage3.position;
					position3.z = num5;
					instancepage3.position = position3;
					int num7 = 0;
					UnityEngine.Vector3 position4 = instancepage4.position;
					position4.z = num7;
					instancepage4.position = position4;
				}
				if (hit.transform.tag == "page2")
				{
					int num9 = 0;
					UnityEngine.Vector3 position5 = instancepage1.position;
					position5.z = num9;
					instancepage1.position = position5;
					int num11 = -3;
					UnityEngine.Vector3 position6 = instancepage2.position;
					position6.z = num11;
					instancepage2.position = position6;
					int num13 = 0;
					UnityEngine.Vector3 position7 = instancepage3.position;
					position7.z = num13;
					instancepage3.position = position7;
					int num15 = 0;
					UnityEngine.Vector3 position8 = instancepage4.position;
					position8.z = num15;
					instancepage4.position = position8;
				}
				if (hit.transform.tag == "page3")
				{
					int num17 = 0;
					UnityEngine.Vector3 position9 = instancepage1.position;
					position9.z = num17;
					instancepage1.position = position9;
					int num19 = 0;
					UnityEngine.Vector3 position10 = instancepage2.position;
					position10.z = num19;
					instancepage2.position = position10;
					int num21 = -3;
					UnityEngine.Vector3 position11 = instancepage3.position;
					position11.z = num21;
					instancepage3.position = position11;
					int num23 = 0;
					UnityEngine.Vector3 position12 = instancepage4.position;
					position12.z = num23;
					instancepage4.position = position12;
				}
				if (hit.transform.tag == "page4")
				{
					int num25 = 0;
					UnityEngine.Vector3 position13 = instancepage1.position;
					position13.z = num25;
					instancepage1.position = position13;
					int num27 = 0;
					UnityEngine.Vector3 position14 = instancepage2.position;
					position14.z = num27;
					instancepage2.position = position14;
					int num29 = 0;
					UnityEngine.Vector3 position15 = instancepage3.position;
					position15.z = num29;
					instancepage3.position = position15;
					int num31 = -3;
					UnityEngine.Vector3 position16 = instancepage4.position;
					position16.z = num31;
					instancepage4.position = position16;
				}
				if (hit.transform.tag == "startgame")
				{
					// Scene name comes from PlayerPrefs key "WhatLevelToLoad", which another scene
					// must set first.
					UnityEngine.Application.LoadLevel(UnityEngine.PlayerPrefs.GetString("WhatLevelToLoad"));
				}
			}
		}
	}
}
