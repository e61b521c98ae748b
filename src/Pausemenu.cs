using UnityEngine;

/// <summary>
/// Escape toggles a pause menu and sets timeScale; clicks on tagged colliders resume, leave,
/// restart or mute.
/// </summary>
public class Pausemenu : MonoBehaviour {

public bool pause = false;

public Transform menu;
public Transform instancemenu;

public Transform menuBlock;
public Transform instancemenuBlock;
	
	public Vector2 vector;	

	public Transform soundButton;
public Transform instanceSoundButton;

public Sprite notMuted;
public Sprite muted;



	private Ray ray;
	private RaycastHit hit;
	
	
	public Pausemenu() {}
void Start () {
}

// this method is used to do the level progress of the level so the next time the pet could be unlocked.
public static void saveLevelProgress(int currentLevel)
{
	// save data!
	PlayerPrefs.SetInt("CurrentLevel", currentLevel);
}

void  Update () {
	
	//when the user wants to click in the pause Board
	if(Input.GetMouseButtonDown(0)) //0 for left mouse clikc, 1 for right mouse click
	{
		// The raycast needs colliders on the menu items; it also works while timeScale is 0.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit))
		{
			//when there is a tag of continue
			if(hit.transform.tag == "continue")
			{
				pause = false;
				// Resume leaves instanceSoundButton alive; it is parented to the menu, so
				// destroying the menu takes it too.
				Destroy(instancemenuBlock.gameObject);
				Destroy(instancemenu.gameObject);
				Time.timeScale = 1;
			}
			
			//when the mouse clikcs the mainmenu
			else if(hit.transform.tag == "mainmenu")
			{
				pause = false;
				Time.timeScale = 1;
				Application.LoadLevel("MainMenu");
			}
			
			//when the mouse cliks the restart
			else if(hit.transform.tag == "restart")
			{
				pause = false;
				Time.timeScale = 1;
				Application.LoadLevel("level1");
			}

			else if(hit.transform.tag == "mute")
			{
				// Volume switches only between 1 and 0, so comparing with exactly 1 picks the
				// icon.
				AudioListener.volume = 1 - AudioListener.volume;
				if(AudioListener.volume == 1)
					((SpriteRenderer)instanceSoundButton.transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = notMuted;
				else
					((SpriteRenderer)instanceSoundButton.transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = muted;
			}
		}
		
	}
	
	//when the user has pressed esc;
	if(Input.GetKeyUp(KeyCode.Escape))
	{

		// This just flips pause.
		if(pause)
			pause = false;
		else//if the shark is not in pause
			pause = true;
				
		if(pause)//if the shark is in pause
		{
				//the menu are up view
				vector = new Vector2(0.5f, 0.5f);
				vector = Camera.main.ViewportToWorldPoint(vector);
				
				instancemenu = Instantiate(menu, vector, Quaternion.identity) as Transform;
				// The menu sits at z -9 in front of its block at -8, so the menu is hit first by
				// clicks.
				var zCoordinate = -9;
				var temposition = instancemenu.position;
				
				temposition.z = zCoordinate;
				instancemenu.position= temposition;
				
				//the menublock are instantiated under the menu options
				instancemenuBlock = Instantiate(menuBlock, vector, Quaternion.identity) as Transform;
				zCoordinate = -8;
				temposition = instancemenuBlock.position;
				
				temposition.z = zCoordinate;
				instancemenuBlock.position= temposition;
				
				// Pausing stops Time.deltaTime-driven movement and timers in other scripts.
				Time.timeScale = 0;
	
				vector = new Vector3(0.9f,0.9f);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceSoundButton = Instantiate(soundButton, vector, Quaternion.identity) as Transform;
				// After parenting, x and y stay the world point of the screen's corner, wherever the
				// menu is; only z is set relative to the menu.
				instanceSoundButton.parent = instancemenu.transform;
				
				var x = vector.x;
				var temp = instanceSoundButton.position;

				temp.x = x;
				instanceSoundButton.position = temp;
				var y = vector.y;
				temp = instanceSoundButton.position;

				temp.y = y;
				instanceSoundButton.position = temp;
				var z = 0;
				temp = instanceSoundButton.localPosition;

				temp.z = z;
				instanceSoundButton.localPosition = temp;
				
				if(AudioListener.volume == 1)
					((SpriteRenderer)instanceSoundButton.transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = notMuted;
				else
					((SpriteRenderer)instanceSoundButton.transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = muted;
		}
		else
		{
			Destroy(instancemenuBlock.gameObject);
			Destroy(instanceSoundButton.gameObject);
			Destroy(instancemenu.gameObject);
			Time.timeScale = 1;
		}
	}
	
	
	

}
}
