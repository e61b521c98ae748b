/*
 * Runs a level scene: on start it places the background, the clam upgrade button with its price
 * tag and the clam itself, then each frame advances four independent enemy timers and a bubble
 * timer and handles clicks. Each enemy kind (great shark, pufferfish and two deepfish kinds) has a
 * counter checked against a random interval drawn from its min/max pair. Three seconds before any
 * timer is due, the background animator's "Danger" value goes to 1 and a warning text and a
 * looping sound object appear; when a timer fires these are destroyed and the enemy is spawned at
 * a random viewport point. Clicks are resolved by a physics raycast and routed by the hit object's
 * tag to the clam upgrade purchase, a scene load or closing the deepfish info panel. The shared
 * vector field carries positions between steps, so spawnRandomBubbles depends on Update setting it
 * first.
 */
using UnityEngine;

[System.Serializable]
public class SpawnMenuControllerLevel5 : MonoBehaviour
{
	public AudioClip onUpgradeClickSound;
	
	public Transform dangerLoopSound;
	public AudioClip perlAppearSound;
	/// <summary>
	/// Holds the spawned danger loop sound object; Update creates it only while it is null, so at
	/// most one loop exists at a time.
	/// </summary>
	private Transform instancedangerLoopSound;
	public AudioClip SpawnEnemySound;
	
	public bool deepFishLevel = false;
	
	//clammis sprites
	public Sprite clammisButtonLvl2;
	public Sprite clammisButtonLvl3;
	
	//danger
	public Animator animationBG;
	public Transform DangerText;
	/// <summary>
	/// Non-null only while a danger warning is showing; the null check in Update keeps a single
	/// warning text alive across frames.
	/// </summary>
	private Transform instanceDangerText;
	
	//panel
	public Transform deepfishInfoPanel;
	/// <summary>
	/// Set only by the first deepfish spawn that finds no "deepfishPanel" key; destroyed when the
	/// object tagged "hideDeepfish" is clicked.
	/// </summary>
	private Transform instancedeepfishInfoPanel;
	
	//upgrade button
	public Transform noobifshButton;
	private Transform InstancenoobifshButton;
	public Transform clammisButton;
	private Transform InstanceclammisButton;
	
	//background
	public Transform prefabBG;
	public Transform instanceBG;
	
	//clammis
	public Transform prefabClammis;
	public Transform instanceClammis;
	public Sprite clammislvl2;
	public Sprite clammislvl3;
	public Transform clammisPriceTag1;
	private Transform InstanceclammisPriceTag1;
	public Transform clammisPriceTag2;
	private Transform InstanceclammisPriceTag2;
	public Transform clammisPriceTag3;
	private Transform InstanceclammisPriceTag3;
	
	//perl
	public Transform perlPrefab;
	private Transform InstancePerlPrefab;
	
	//end of level light
	public Transform endOflevelLightprefab;
	private Transform instanceendOflevelLight;
	
	
	/// <summary>
	/// Seconds since the last shark spawn; a shark spawns when this reaches RandomSharkSpawnTime,
	/// which is redrawn from minSharkSpawn to maxSharkSpawn after each spawn.
	/// </summary>
	public float RandomSharkSpawnCounter = 0;
	public float RandomSharkSpawnTime = 0;
	
	public float minSharkSpawn = 0;
	public float maxSharkSpawn = 0;
	
	public float randomXSharkSpawn = 0;
	public float randomYSharkSpawn = 0;
	
	/// <summary>
	/// Viewport bounds for the shark spawn point, where 0 to 1 spans the screen; spawnGreatShark
	/// converts the drawn point to world space.
	/// </summary>
	public float MinRandomXSharkSpawn = 0;
	public float MaxRandomXSharkSpawn = 0;
	public float MinRandomYSharkSpawn = 0;
	public float MaxRandomYSharkSpawn = 0;
	
	//other stuff
	public int sceneLevel;
	/// <summary>
	/// Current upgrade price; it is replaced by goldScoreLimitLvl2 after the first purchase and by
	/// goldScoreLimitLvl3 after the second.
	/// </summary>
	public int goldScoreLimit;
	public int goldScoreLimitLvl2;
	public int goldScoreLimitLvl3;
	
	public Transform prefabBubbles;
	public float randomBubbleTimer;
	
	public Transform prefabGreatShark;
	/// <summary>
	/// Counts sharks spawned; when it reaches 2, the shark interval becomes 900 to 901 seconds.
	/// </summary>
	public int sharkType = 0;
	public Transform instanceGreatShark;
	
	//deepfish drag
	public Transform prefabDeepfishDrag;
	public Transform prefabDeepfishDrag2;
	/// <summary>
	/// Counts drag deepfish spawned; from the fourth spawn on, spawnDeepfishDrag uses
	/// prefabDeepfishDrag2.
	/// </summary>
	public int deepfishDragType = 0;
	private Transform instanceprefabDeepfishDrag;
	public float RandomDeepfishDragSpawnCounter = 0;
	public float RandomDeepfishDragSpawnTime = 0;
	
	public float minDeepfishDragSpawn = 0;
	public float maxDeepfishDragSpawn = 0;
	
	public float randomXDeepfishDragSpawn = 0;
	public float randomYDeepfishDragSpawn = 0;
	
	public float MinRandomXDeepfishDragSpawn = 0;
	public float MaxRandomXDeepfishDragSpawn = 0;
	public float MinRandomYDeepfishDragSpawn = 0;
	public float MaxRandomYDeepfishDragSpawn = 0;
	
	//pufferfish
	public Transform prefabPufferfish;
	public int pufferType = 0;
	public Transform instanceprefabPufferfish;
	public float RandomPufferfishSpawnCounter = 0;
	public float RandomPufferfishSpawnTime = 0;
	
	public float minPufferfishSpawn = 0;
	public float maxPufferfishSpawn = 0;
	
	public float randomXPufferfishSpawn = 0;
	public float randomYPufferfishSpawn = 0;
	
	public float MinRandomXPufferfishSpawn = 0;
	public float MaxRandomXPufferfishSpawn = 0;
	public float MinRandomYPufferfishfishSpawn = 0;
	public float MaxRandomYPufferfishfishSpawn = 0;
	
	//deepfish black
	public Transform prefabDeepfishBlack;
	public Transform prefabDeepfishBlack2;
	public int deepfishBlackType = 0;
	private Transform instanceprefabDeepfishBlack;
	public float RandomDeepfishBlackSpawnCounter = 0;
	public float RandomDeepfishBlackSpawnTime = 0;
	
	public float minDeepfishBlackSpawn = 0;
	public float maxDeepfishBlackSpawn = 0;
	
	public float randomXDeepfishBlackSpawn = 0;
	public float randomYDeepfishBlackSpawn = 0;
	
	public float MinRandomXDeepfishBlackSpawn = 0;
	public float MaxRandomXDeepfishBlackSpawn = 0;
	public float MinRandomYDeepfishBlackSpawn = 0;
	public float MaxRandomYDeepfishBlackSpawn = 0;
	
	public Transform prefabSpawnFish;
	/// <summary>
	/// Scratch position shared by every method. Because it is a Vector2, storing a Vector3 drops z,
	/// so instantiated objects start at z 0 and most callers then set z explicitly.
	/// </summary>
	public Vector2 vector = new Vector2();
	Ray ray;
	RaycastHit hit;
	
	public virtual void Start ()
	{
		sceneLevel = 0;
		randomBubbleTimer = 0;
		// Resets a static count on SpawnTheMenu; static fields keep their values across scene
		// loads, so without this the count would carry over.
		SpawnTheMenu.fishCount = 0;
		
		//background
		vector = new Vector3 (0.5f, 0.5f);
		// The viewport centre (0.5, 0.5) becomes the world-space centre of the screen for the
		// background.
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceBG = (Transform)Instantiate(prefabBG, vector , Quaternion.identity);
		// Moves the background 10 units along z, behind the objects placed at smaller z.
		instanceBG.transform.Translate(0, 0, 10);
		// The Animator found in the background's children is the one whose "Danger" integer Update
		// switches between 1 and 0.
		animationBG = (Animator)instanceBG.GetComponentInChildren(typeof (Animator));
		
		//upgrade buttons
		vector = new Vector3 (0.07f, 0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstancenoobifshButton = (Transform)Instantiate(noobifshButton, vector , Quaternion.identity);
		// Only z is replaced; x and y keep the position derived from viewport point (0.07, 0.85).
		InstancenoobifshButton.position = InstancenoobifshButton.position = new Vector3(InstancenoobifshButton.position.x,InstancenoobifshButton.position.y,-4f);
		
		vector = new Vector3 (0.31f, 0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisButton = (Transform)Instantiate(clammisButton, vector , Quaternion.identity);
		InstanceclammisButton.position = InstanceclammisButton.position = new Vector3(InstanceclammisButton.position.x,InstanceclammisButton.position.y,-4f);
		
		vector = new Vector3 (0.31f, 0.96f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisPriceTag1 = (Transform)Instantiate(clammisPriceTag1, vector , Quaternion.identity);
		InstanceclammisPriceTag1.position = InstanceclammisPriceTag1.position = new Vector3(InstanceclammisPriceTag1.position.x,InstanceclammisPriceTag1.position.y,-4f);
		
		// First intervals for all four enemy kinds; each is drawn again only after its own spawn.
		RandomSharkSpawnTime = Random.Range (minSharkSpawn, maxSharkSpawn); 
		RandomDeepfishBlackSpawnTime = Random.Range (minDeepfishBlackSpawn, maxDeepfishBlackSpawn); 
		RandomDeepfishDragSpawnTime = Random.Range (minDeepfishDragSpawn, maxDeepfishDragSpawn);
		RandomPufferfishSpawnTime = Random.Range (minPufferfishSpawn, maxPufferfishSpawn);
		
		//spawn the clammis
		vector = new Vector2(0.7f, 0.1f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		// The clam sits near the bottom right of the screen (viewport 0.7, 0.1) at z 6; the pearl
		// is later placed relative to it.
		instanceClammis = ( Transform )Instantiate (prefabClammis, vector , Quaternion.identity);
		instanceClammis.position = instanceClammis.position = new Vector3(instanceClammis.position.x,instanceClammis.position.y , 6f);

	}
	
	public virtual void Update ()
	{
		// Counters advance by Time.deltaTime, which is scaled by Time.timeScale, so they freeze
		// while the deepfish panel sets the scale to 0.
		RandomSharkSpawnCounter += Time.deltaTime;
		RandomDeepfishDragSpawnCounter += Time.deltaTime;
		RandomPufferfishSpawnCounter += Time.deltaTime;
		RandomDeepfishBlackSpawnCounter += Time.deltaTime;
		randomBubbleTimer += Time.deltaTime;
		
		// The warning starts when any counter is within 3 seconds of its interval. Example: with
		// RandomPufferfishSpawnTime 20, the warning appears once the pufferfish counter reaches
		// 17.
		if(RandomSharkSpawnCounter >= RandomSharkSpawnTime-3 || RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime-3 || RandomDeepfishDragSpawnCounter >= RandomDeepfishDragSpawnTime-3 || RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime-3)
		{
			animationBG.SetInteger ("Danger", 1);
			
			if(instanceDangerText == null)
			{
				vector = new Vector2(0.5f, 0.3f);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceDangerText = (Transform)Instantiate(DangerText, vector, Quaternion.identity);
				instanceDangerText.position = instanceDangerText.position = new Vector3(instanceDangerText.position.x,instanceDangerText.position.y,-7f);
			}
			
			if(instancedangerLoopSound == null)
			{
				vector = new Vector2(0.5f, 0.5f);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instancedangerLoopSound = (Transform)Instantiate(dangerLoopSound, vector, Quaternion.identity);
			}
		}
		
		// Each firing branch clears the warning even if another timer is still inside its 3-second
		// window; the check above then recreates it on the next frame.
		if (RandomDeepfishDragSpawnCounter >= RandomDeepfishDragSpawnTime)
		{
			animationBG.SetInteger ("Danger", 0);
			Destroy (instanceDangerText.gameObject);
			Destroy (instancedangerLoopSound.gameObject);
			spawnDeepfishDrag();
			deepfishDragType = deepfishDragType + 1;
			RandomDeepfishDragSpawnTime = Random.Range (minDeepfishDragSpawn, maxDeepfishDragSpawn); 
			RandomDeepfishDragSpawnCounter = 0; 
		}
		
		if (RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime)
		{
			animationBG.SetInteger ("Danger", 0);
			Destroy (instanceDangerText.gameObject);
			Destroy (instancedangerLoopSound.gameObject);
			spawnPufferfish();
			pufferType++;
			// After the second pufferfish spawn, the interval is fixed at 55 seconds, since
			// Random.Range(55, 55) returns 55.
			if(pufferType >= 2)
			{
				minPufferfishSpawn = 55;
				maxPufferfishSpawn = 55;
			}
			RandomPufferfishSpawnTime = Random.Range (minPufferfishSpawn, maxPufferfishSpawn); 
			RandomPufferfishSpawnCounter = 0; 
		}
		
		if (RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime)
		{
			animationBG.SetInteger ("Danger", 0);
			Destroy (instanceDangerText.gameObject);
			Destroy (instancedangerLoopSound.gameObject);
			spawnDeepfishBlack();
			deepfishBlackType = deepfishBlackType + 1;
			RandomDeepfishBlackSpawnTime = Random.Range (minDeepfishBlackSpawn, maxDeepfishBlackSpawn); 
			RandomDeepfishBlackSpawnCounter = 0; 
		}
		
		if (RandomSharkSpawnCounter >= RandomSharkSpawnTime)
		{
			animationBG.SetInteger ("Danger", 0);
			Destroy (instanceDangerText.gameObject);
			Destroy (instancedangerLoopSound.gameObject);
			spawnGreatShark();
			sharkType++;
			// This fires only once, on the second shark, and the 900 to 901 interval it sets stays
			// in force for every shark after that.
			if(sharkType == 2)
			{
				minSharkSpawn = 900;
				maxSharkSpawn = 901;
			}
			
			RandomSharkSpawnTime = Random.Range (minSharkSpawn, maxSharkSpawn); 
			RandomSharkSpawnCounter = 0; 
		}
		
		// Bubbles appear every 10 seconds at a random point in the lower middle of the screen
		// (viewport x 0.2 to 0.8, y 0.15 to 0.25).
		if (randomBubbleTimer >= 10)
		{
			randomBubbleTimer = 0;
			float xpos = Random.Range (0.2f, 0.8f);
			float ypos = Random.Range (0.15f, 0.25f);
			vector = new Vector2 (xpos, ypos);
			vector = Camera.main.ViewportToWorldPoint(vector);
			// spawnRandomBubbles takes no arguments and reads the vector set just above, so these
			// lines must stay in this order.
			spawnRandomBubbles ();
		}
		
		// Input is not affected by Time.timeScale, so clicks are still handled while the deepfish
		// panel has paused the game.
		if (Input.GetMouseButtonDown(0)) 
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Physics.Raycast hits only 3D colliders, so every clickable object here needs one.
			if (Physics.Raycast (ray, out hit))
			{
			 if(hit.transform.tag == "UpgradeClam")
			 {
				Debug.Log (sceneLevel);
				// A purchase needs at least the current price in gold; the price is subtracted and
				// sceneLevel goes up before the branches below read it.
				if(GoldScore.playersGold >= goldScoreLimit)
				{
					AudioSource.PlayClipAtPoint(onUpgradeClickSound, hit.transform.position);
				 	sceneLevel++;
					GoldScore.playersGold = GoldScore.playersGold - goldScoreLimit;
					
					// Level 1 changes only the button sprite and swaps price tag 1 for price tag 2
					// at the same viewport point (0.31, 0.96).
					if(sceneLevel == 1)
					{
						((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof (SpriteRenderer))).sprite = clammisButtonLvl2;
						goldScoreLimit = goldScoreLimitLvl2;
						
						Destroy (InstanceclammisPriceTag1.gameObject);
				
						vector = new Vector3 (0.31f, 0.96f);
						vector = Camera.main.ViewportToWorldPoint(vector);
						InstanceclammisPriceTag2 = (Transform)Instantiate(clammisPriceTag2, vector , Quaternion.identity);
						InstanceclammisPriceTag2.position = InstanceclammisPriceTag2.position = new Vector3(InstanceclammisPriceTag2.position.x,InstanceclammisPriceTag2.position.y,-4f);
					}
					else if(sceneLevel == 2)
					{
						((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof (SpriteRenderer))).sprite = clammisButtonLvl3;
						((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof (SpriteRenderer))).sprite = clammislvl2;
						goldScoreLimit = goldScoreLimitLvl3;
						
						Destroy (InstanceclammisPriceTag2.gameObject);
				
						vector = new Vector3 (0.31f, 0.96f);
						vector = Camera.main.ViewportToWorldPoint(vector);
						InstanceclammisPriceTag3 = (Transform)Instantiate(clammisPriceTag3, vector , Quaternion.identity);
						InstanceclammisPriceTag3.position = InstanceclammisPriceTag3.position = new Vector3(InstanceclammisPriceTag3.position.x,InstanceclammisPriceTag3.position.y,-4f);
					
					}
					
					Debug.Log (sceneLevel);
				
					// This is a separate check after the chain above, run on the third purchase;
					// no price tag is created for a fourth purchase.
					if(sceneLevel == 3)
					{
						((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof (SpriteRenderer))).sprite = clammislvl3;
					
						// With the button's BoxCollider removed, raycasts no longer hit it, so no
						// further upgrade can be bought.
						Destroy (InstanceclammisButton.gameObject.GetComponent(typeof (BoxCollider)));
					
						vector = new Vector3 (0.7f, -0.02f);
						vector = Camera.main.ViewportToWorldPoint(vector);
						instanceendOflevelLight = (Transform)Instantiate(endOflevelLightprefab, vector , Quaternion.identity);
						// The end-of-level light is placed just below the bottom edge of the
						// screen and turned 90 degrees about x.
						instanceendOflevelLight.transform.Rotate(90,0,0);
					
						AudioSource.PlayClipAtPoint(perlAppearSound, vector);
					
						// The pearl is placed 0.02 units below the clam's position and then set to
						// z 4.
						vector = new Vector3 (instanceClammis.transform.position.x, instanceClammis.transform.position.y - 0.02f);
						InstancePerlPrefab = (Transform)Instantiate(perlPrefab, vector , Quaternion.identity);
						InstancePerlPrefab.position = InstancePerlPrefab.position = new Vector3(InstancePerlPrefab.position.x,InstancePerlPrefab.position.y,4);
					}
				}
				
			 }
			
			 if(hit.transform.tag == "vicshopbutton")
			 {
				// Scene names are loaded by string; each must be in the build's scene list.
				Application.LoadLevel("UnlockPetsScene");
			 }
			
			 if(hit.transform.tag == "viclevelbutton")
			 {
				Application.LoadLevel("ChooseLevelScene");
			 }

			 if(hit.transform.tag == "vicrestartbutton")
			 {
				Application.LoadLevel("level1");
			 }

			 if(hit.transform.tag == "vicmenubutton")
			 {
				Application.LoadLevel("MainMenu");
			 }
				
			 if (hit.transform.tag == "hideDeepfish") 
			 {
				// Closing the panel restores normal time, so the enemy counters resume.
				Destroy (instancedeepfishInfoPanel.gameObject);
				Time.timeScale = 1;
			 }
			}
		}
		
	}
	
	/// <summary>
	/// Draws a random viewport point inside the shark bounds, converts it to world space and spawns
	/// the shark at z 0.
	/// </summary>
	public virtual void spawnGreatShark ()
	{
		randomXSharkSpawn = Random.Range (MinRandomXSharkSpawn, MaxRandomXSharkSpawn);
		randomYSharkSpawn = Random.Range (MinRandomYSharkSpawn, MaxRandomYSharkSpawn);
		vector = new Vector2 (randomXSharkSpawn, randomYSharkSpawn);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceGreatShark = (Transform)Instantiate(prefabGreatShark, vector , Quaternion.identity);
		instanceGreatShark.position = instanceGreatShark.position = new Vector3(instanceGreatShark.position.x,instanceGreatShark.position.y , 0f);
	}
	
	/// <summary>
	/// Spawns a pufferfish at a random viewport point inside its bounds, with z set to -5.
	/// </summary>
	public virtual void spawnPufferfish ()
	{
		randomXPufferfishSpawn = Random.Range (MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
		randomYPufferfishSpawn = Random.Range (MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
		vector = new Vector2 (randomXPufferfishSpawn, randomYPufferfishSpawn);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceprefabPufferfish = (Transform)Instantiate(prefabPufferfish, vector , Quaternion.identity);
		instanceprefabPufferfish.position = instanceprefabPufferfish.position = new Vector3(instanceprefabPufferfish.position.x,instanceprefabPufferfish.position.y , -5f);
	}
	
	public virtual void spawnDeepfishDrag ()
	{
		// The PlayerPrefs key is saved and shared with spawnDeepfishBlack, so the info panel
		// appears once: on whichever deepfish spawns first, and not again in later sessions.
		if(!PlayerPrefs.HasKey("deepfishPanel"))
		{
			PlayerPrefs.SetInt("deepfishPanel", 1);
		
			vector = new Vector3 (0.5f, 0.5f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instancedeepfishInfoPanel = (Transform)Instantiate(deepfishInfoPanel, vector , Quaternion.identity);
			instancedeepfishInfoPanel.position = instancedeepfishInfoPanel.position = new Vector3(instancedeepfishInfoPanel.position.x,instancedeepfishInfoPanel.position.y, -8.5f);
		
			// Setting the time scale to 0 pauses the game while the panel is open; the
			// "hideDeepfish" click sets it back to 1.
			Time.timeScale = 0;	
		}
		
		// deepfishDragType is increased after each call, so the first three calls (values 0, 1, 2)
		// use prefabDeepfishDrag and later ones use prefabDeepfishDrag2.
		if(deepfishDragType >= 3)
		{
			randomXDeepfishDragSpawn = Random.Range (MinRandomXDeepfishDragSpawn, MaxRandomXDeepfishDragSpawn);
			randomYDeepfishDragSpawn = Random.Range (MinRandomYDeepfishDragSpawn, MaxRandomYDeepfishDragSpawn);
			vector = new Vector2 (randomXDeepfishDragSpawn, randomYDeepfishDragSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceprefabDeepfishDrag = (Transform)Instantiate(prefabDeepfishDrag2, vector , Quaternion.identity);
			instanceprefabDeepfishDrag.position = instanceprefabDeepfishDrag.position = new Vector3(instanceprefabDeepfishDrag.position.x,instanceprefabDeepfishDrag.position.y , 0f);
		}
		else 
		{
			randomXDeepfishDragSpawn = Random.Range (MinRandomXDeepfishDragSpawn, MaxRandomXDeepfishDragSpawn);
			randomYDeepfishDragSpawn = Random.Range (MinRandomYDeepfishDragSpawn, MaxRandomYDeepfishDragSpawn);
			vector = new Vector2 (randomXDeepfishDragSpawn, randomYDeepfishDragSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceprefabDeepfishDrag = (Transform)Instantiate(prefabDeepfishDrag, vector , Quaternion.identity);
			instanceprefabDeepfishDrag.position = instanceprefabDeepfishDrag.position = new Vector3(instanceprefabDeepfishDrag.position.x,instanceprefabDeepfishDrag.position.y , 0f);
		}
		
		
	}
	
	/// <summary>
	/// Works like spawnDeepfishDrag, but places the fish at z -8 and switches to
	/// prefabDeepfishBlack2 from the fourth spawn on.
	/// </summary>
	public virtual void spawnDeepfishBlack ()
	{
		if(!PlayerPrefs.HasKey("deepfishPanel"))
		{
			PlayerPrefs.SetInt("deepfishPanel", 1);
		
			vector = new Vector3 (0.5f, 0.5f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instancedeepfishInfoPanel = (Transform)Instantiate(deepfishInfoPanel, vector , Quaternion.identity);
			instancedeepfishInfoPanel.position = instancedeepfishInfoPanel.position = new Vector3(instancedeepfishInfoPanel.position.x,instancedeepfishInfoPanel.position.y, -8.5f);
		
			Time.timeScale = 0;
		}
		
		if(deepfishBlackType >= 3)
		{
			randomXDeepfishBlackSpawn = Random.Range (MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn);
			randomYDeepfishBlackSpawn = Random.Range (MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn);
			vector = new Vector2 (randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceprefabDeepfishBlack = (Transform)Instantiate(prefabDeepfishBlack2, vector , Quaternion.identity);
			instanceprefabDeepfishBlack.position = instanceprefabDeepfishBlack.position = new Vector3(instanceprefabDeepfishBlack.position.x,instanceprefabDeepfishBlack.position.y , -8f);
		}
		else
		{
			randomXDeepfishBlackSpawn = Random.Range (MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn);
			randomYDeepfishBlackSpawn = Random.Range (MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn);
			vector = new Vector2 (randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceprefabDeepfishBlack = (Transform)Instantiate(prefabDeepfishBlack, vector , Quaternion.identity);
			instanceprefabDeepfishBlack.position = instanceprefabDeepfishBlack.position = new Vector3(instanceprefabDeepfishBlack.position.x,instanceprefabDeepfishBlack.position.y , -8f);
		}	
	}
	
	/// <summary>
	/// Spawns at whatever the shared vector holds at call time; Update sets it to the random bubble
	/// point just before calling.
	/// </summary>
	public virtual void spawnRandomBubbles ()
	{
		Instantiate (prefabBubbles, vector , Quaternion.identity);
	}
}
