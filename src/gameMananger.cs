/*
 * Toggles a pause state with Escape: pausing spawns menuBlock at the camera's centre and sets
 * timeScale to 0. Unpausing destroys that copy and restores timeScale to 1. While paused, OnGUI
 * shows a window whose buttons restore timeScale and load a scene. saveLevelProgress stores a
 * level number in PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class gameMananger : MonoBehaviour
{
	public bool isPause;

	private Rect MainMenu;

	public Transform menuBlock;

	public Transform instancemenuBlock;

	public Vector2 vector;

	public gameMananger()
	{
	}

	/// <summary>
	/// The pause window is placed from the screen size known when the component starts; the
	/// engine allows no screen size in a constructor.
	/// </summary>
	public virtual void Start()
	{
		// The window's top-left corner sits at screen centre, and its width and height both equal
		// half the screen height.
		MainMenu = new Rect((Screen.width / 2), (Screen.height / 2), (Screen.height / 2), (Screen.height / 2));
		vector = new Vector2(0.5f, 0.5f);
		vector = Camera.main.ViewportToWorldPoint(vector);
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			this.isPause = !this.isPause;
			if (this.isPause)
			{
				this.instancemenuBlock = ((Transform)(UnityEngine.Object.Instantiate(this.menuBlock, vector, Quaternion.identity)));
				int menuDepth = -9;
				Vector3 menuPosition = this.instancemenuBlock.position;
				menuPosition.z = menuDepth;
				this.instancemenuBlock.position = menuPosition;
				Time.timeScale = 0;
			}
			else
			{
				// Relies on the copy spawned by the previous Escape press.
				UnityEngine.Object.Destroy(this.instancemenuBlock.gameObject);
				Time.timeScale = 1;
			}
		}
	}

	public static void saveLevelProgress(int currentLevel)
	{
		// Overwrites any stored value under the CurrentLevel key.
		PlayerPrefs.SetInt("CurrentLevel", currentLevel);
	}

	public virtual void OnGUI()
	{
		if (this.isPause)
		{
			GUI.Window(0, MainMenu, windowId => this.TheMainMenu(), "PAUSE MENU");
		}
	}

	public virtual void TheMainMenu()
	{
		if (GUILayout.Button("Main Menu"))
		{
			// timeScale is global and carries into the loaded scene, so it is restored before
			// loading.
			Time.timeScale = 1;
			Application.LoadLevel("MainMenu");
		}
		if (GUILayout.Button("Restart"))
		{
			Time.timeScale = 1;
			Application.LoadLevel("Level1");
		}
	}

	public virtual void Main()
	{
	}
}
