/*
 * Runs one level scene: on start it places the background, two buttons, a price tag and the clam,
 * and rolls a first spawn interval for each of three enemy kinds. Each frame it advances three
 * enemy timers and a bubble timer, raises a danger warning three seconds before any enemy timer
 * runs out, then spawns that wave and rolls a new interval. Left clicks are raycast against tagged
 * colliders: the upgrade tag spends shared gold through three clam levels ending in a pearl and
 * light, and four other tags load scenes. The shared vector field is scratch space for positions
 * and also carries the bubble position from Update into spawnRandomBubbles.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SpawnMenuControllerLevel12 : MonoBehaviour
{
    //Buttons
    public AudioClip onUpgradeClickSound;
    public Transform dangerLoopSound;
    public AudioClip perlAppearSound;
    private Transform instancedangerLoopSound;
    public AudioClip SpawnEnemySound;

    public Sprite clammisButtonLvl2;
    public Sprite clammisButtonLvl3;
    public Animator animationBG;

    public Transform DangerText; private Transform instanceDangerText;
	public Transform noobifshButton; private Transform InstancenoobifshButton;
	public Transform clammisButton; private Transform InstanceclammisButton;

	//Levl
	public Transform prefabBG; public Transform instanceBG;
	public Transform prefabClammis; public Transform instanceClammis;

    public Sprite clammislvl2;
    public Sprite clammislvl3;
	public Transform clammisPriceTag1; private Transform InstanceclammisPriceTag1;
	public Transform clammisPriceTag2; private Transform InstanceclammisPriceTag2;
	public Transform clammisPriceTag3; private Transform InstanceclammisPriceTag3;
    
	public Transform perlPrefab; private Transform InstancePerlPrefab;
	public Transform endOflevelLightprefab; private Transform instanceendOflevelLight;

	/// <summary>
	/// Clam upgrade step, reset to 0 in Start and raised by one per paid upgrade; steps 1 to 3 each
	/// change sprites and tags once.
	/// </summary>
	public int sceneLevel;
	/// <summary>
	/// Gold price of the next upgrade, deducted from GoldScore.playersGold on purchase and swapped
	/// for the Lvl2 and Lvl3 prices as sceneLevel rises.
	/// </summary>
	public int goldScoreLimit;
    public int goldScoreLimitLvl2;
    public int goldScoreLimitLvl3;
	public Transform prefabBubbles;
	public float randomBubbleTimer;

	//TigerShark
	public Transform prefabTigerShark; 
    public Transform prefabTigerShark2; 
    public Transform prefabTigerShark3; 
    /// <summary>
    /// Number of shark waves spawned so far; it is read before being incremented, so it picks the
    /// prefab for the current wave and then tunes the next interval.
    /// </summary>
    public int sharkType;
    public Transform instanceTigerShark;

	/// <summary>
	/// Seconds elapsed since the last shark wave, compared against RandomTigerSharkSpawnTime; the
	/// puffer and squid pairs below work the same way.
	/// </summary>
	public float RandomTigerSharkSpawnCounter;
	public float RandomTigerSharkSpawnTime;
	public float minTigerSharkSpawn;
	public float maxTigerSharkSpawn;

	public float randomXTigerSharkSpawn;
	public float randomYTigerSharkSpawn;

	public float MinRandomXTigerSharkSpawn;
	public float MaxRandomXTigerSharkSpawn;

	public float MinRandomYTigerSharkSpawn;
	public float MaxRandomYTigerSharkSpawn;
    //blowfish
    public Transform prefabPufferfish;
    public Transform prefabPufferfish2;
    public Transform instanceprefabPufferfish; public int pufferType;

	public float RandomPufferfishSpawnCounter;
	public float RandomPufferfishSpawnTime;

	public float minPufferfishSpawn;
	public float maxPufferfishSpawn;

	public float randomXPufferfishSpawn;
	public float randomYPufferfishSpawn;

	public float MinRandomXPufferfishSpawn;
	public float MaxRandomXPufferfishSpawn;

	public float MinRandomYPufferfishfishSpawn;
	public float MaxRandomYPufferfishfishSpawn;

	//greenish
	public Transform prefabEvilSquid; public Transform instanceprefabEvilSquid; public int SquidType;

	public float RandomSquidSpawnCounter;
	public float RandomSquidSpawnTime;

	public float minSquidSpawn;
	public float maxSquidSpawn;

	public float randomXSquidhSpawn;
	public float randomYSquidSpawn;

	public float MinRandomXSquidSpawn;
	public float MaxRandomXSquidSpawn;

	public float MinRandomYSquidfishSpawn;
	public float MaxRandomYSquidfishSpawn;

	public Transform prefabSpawnFish;
	
	//CLick stuffs
	public Vector2 vector;
	private Ray ray;
	private RaycastHit hit;

    public virtual void Start()
    {
		sceneLevel = 0;
		randomBubbleTimer = 0;
		SpawnTheMenu.fishCount = 0;
		// Viewport (0.5, 0.5) is screen centre; with the z lost to the Vector2, the background
		// lands at z 0 and is then pushed 10 units back.
		vector = new Vector3(0.5f,0.5f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceBG = (Transform)Instantiate(prefabBG, vector, Quaternion.identity);
		instanceBG.transform.Translate (0,0,10);
		// Kept so Update can drive the background's integer "Danger" parameter, 1 while a warning
		// shows and 0 once a wave spawns.
		animationBG = (Animator)instanceBG.GetComponentInChildren(typeof(Animator));

		vector = new Vector3(0.07f, 0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstancenoobifshButton = (Transform)Instantiate (noobifshButton, vector, Quaternion.identity);	
		// Buttons sit at z -8, in front of the background at 10, the clam at 6 and enemies at 0 or
		// -5, so a raycast from the camera reaches them first.
		InstancenoobifshButton.position = new Vector3 (InstancenoobifshButton.position.x, InstancenoobifshButton.position.y, -8);

		vector = new Vector3(0.31f, 0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisButton = (Transform)Instantiate (clammisButton, vector, Quaternion.identity);	
		InstanceclammisButton.position = new Vector3 (InstanceclammisButton.position.x, InstanceclammisButton.position.y, -8);

		vector = new Vector3(0.31f, 0.96f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisPriceTag1 = (Transform)Instantiate (clammisPriceTag1, vector, Quaternion.identity);	
		InstanceclammisPriceTag1.position = new Vector3 (InstanceclammisPriceTag1.position.x, InstanceclammisPriceTag1.position.y, -8);

		// Random.Range on floats includes both ends, so equal min and max give a fixed interval,
		// as the later 50, 60, 70 and 75 settings do.
		RandomPufferfishSpawnTime = UnityEngine.Random.Range (minPufferfishSpawn, maxPufferfishSpawn);
		RandomSquidSpawnTime = UnityEngine.Random.Range (minSquidSpawn, maxSquidSpawn);
		RandomTigerSharkSpawnTime = UnityEngine.Random.Range (minTigerSharkSpawn, maxTigerSharkSpawn);

		vector = new Vector2 (0.7f, 0.1f);
		vector = Camera.main.ViewportToWorldPoint (vector);
		instanceClammis = (Transform)Instantiate (prefabClammis, vector, Quaternion.identity);
		instanceClammis.position = new Vector3 (instanceClammis.position.x, instanceClammis.position.y, 6);		
    }
	public virtual void Update ()
	{
		RandomTigerSharkSpawnCounter = RandomTigerSharkSpawnCounter + Time.deltaTime;
		RandomPufferfishSpawnCounter = RandomPufferfishSpawnCounter + Time.deltaTime;
		RandomSquidSpawnCounter = RandomSquidSpawnCounter + Time.deltaTime;
		randomBubbleTimer = randomBubbleTimer + Time.deltaTime;

		// Warning window: with an interval of 40 seconds it starts once the counter reaches 37.
		// Any one of the three timers is enough, and the text and loop sound are created only when
		// absent, so overlapping windows share one instance.
		if (RandomTigerSharkSpawnCounter >= (RandomTigerSharkSpawnTime - 3) || 
			RandomPufferfishSpawnCounter >= (RandomPufferfishSpawnTime - 3) || 
			RandomSquidSpawnCounter >= (RandomSquidSpawnTime - 3))
		{
			animationBG.SetInteger ("Danger", 1);
			if (instanceDangerText == null)
			{
			vector = new Vector3(0.5f,0.3f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceDangerText = (Transform)Instantiate(DangerText, vector, Quaternion.identity);
			instanceDangerText.position = new Vector3 (instanceDangerText.position.x, instanceDangerText.position.y, -7);
			}
			if (instancedangerLoopSound == null) {
				vector = new Vector3 (0.5f, 0.5f);
				vector = Camera.main.ViewportToWorldPoint (vector);
				instancedangerLoopSound = (Transform)Instantiate (dangerLoopSound, vector, Quaternion.identity);
			} 
		}

		// A shark wave clears the warning, spawns, counts itself and rolls the next interval. The
		// counter is reset to 0 rather than reduced by the interval, so overshoot within the frame
		// is lost.
		if (RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime)
		{
			animationBG.SetInteger ("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnTigerShark();
			sharkType++;
			// After the second shark wave the range is pinned to 70, so every later shark wave
			// comes exactly 70 seconds after the one before.
			if (sharkType == 2) 
				{
					minTigerSharkSpawn = 70;
					maxTigerSharkSpawn = 70;
				}
			RandomTigerSharkSpawnTime = UnityEngine.Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);
			RandomTigerSharkSpawnCounter = 0;
		}
		if (RandomSquidSpawnCounter >= RandomSquidSpawnTime)
		{
			animationBG.SetInteger ("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnEvilSquid();
			SquidType++;
			// The squid count is read after incrementing, so the interval after the second wave is
			// 50, after the third 60, and from the fourth on 70, since no later count changes the
			// range again.
			if (SquidType == 2)
				{
					minSquidSpawn = 50;
					maxSquidSpawn = 50;
				}
			if (SquidType == 3)
			   {
				minSquidSpawn = 60;
				maxSquidSpawn = 60;
			}
			if (SquidType == 4) 
				{
					minSquidSpawn = 70;
					maxSquidSpawn = 70;
				}
				RandomSquidSpawnTime = UnityEngine.Random.Range(minSquidSpawn, maxSquidSpawn);
				RandomSquidSpawnCounter = 0;
		}
		if (RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime)
		{
			animationBG.SetInteger ("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnPufferfish();
			pufferType++;
			// When the count reaches 2 the second block runs after the first, so the interval ends
			// as 70, not 75, and stays 70 for all later waves.
			if (pufferType == 2)
				{
					minPufferfishSpawn = 75;
					maxPufferfishSpawn = 75;
				}
			if (pufferType == 2)
				{
					minPufferfishSpawn = 70;
					maxPufferfishSpawn = 70;
				}
			RandomPufferfishSpawnTime = UnityEngine.Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
			RandomPufferfishSpawnCounter = 0;
		}
		// Every 10 seconds a bubble spawn point is picked in the lower screen band, x 0.2 to 0.8
		// and y 0.15 to 0.25 of the viewport. It is left in vector because spawnRandomBubbles
		// reads that field, so the two calls must stay in this order.
		if (randomBubbleTimer >= 10)
		{
			randomBubbleTimer = 0;
			float x = UnityEngine.Random.Range(0.2f, 0.8f);
			float y = UnityEngine.Random.Range(0.15f, 0.25f);
			vector = new Vector3(x, y);
			vector = Camera.main.ViewportToWorldPoint(vector);
			spawnRandomBubbles();
		}
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Physics.Raycast only hits 3D colliders, so buttons need a Collider with one of the
			// tags tested below to respond.
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform.tag == "UpgradeClam")
				{  Debug.Log(sceneLevel);
					// If gold is short nothing changes; otherwise the step rises and the current
					// price is deducted before goldScoreLimit is moved to the next price.
					if (GoldScore.playersGold >= goldScoreLimit)
					{
						sceneLevel++;
		            GoldScore.playersGold = GoldScore.playersGold - goldScoreLimit;
						// Step 1 swaps the button sprite, sets the second price and replaces the
						// first price tag with the second at the same viewport spot, pushed back
						// to z -4.
						if (sceneLevel == 1)
						{
		            	((SpriteRenderer) InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl2;
							goldScoreLimit = goldScoreLimitLvl2;
							Destroy (InstanceclammisPriceTag1.gameObject);
						vector = new Vector3(0.31f, 0.96f);
						vector = Camera.main.ViewportToWorldPoint(vector);
						InstanceclammisPriceTag2 = (Transform)Instantiate (clammisPriceTag2, vector, Quaternion.identity);	
							InstanceclammisPriceTag2.position = new Vector3 (InstanceclammisPriceTag2.position.x, InstanceclammisPriceTag2.position.y, -4);
		            }
						else  if (sceneLevel == 2)
						{
		            	((SpriteRenderer) InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl3;
		            	((SpriteRenderer) instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl2;
		            	goldScoreLimit = goldScoreLimitLvl3;
		            	Destroy (InstanceclammisPriceTag2.gameObject);
						vector = new Vector3(0.31f, 0.96f);
						vector = Camera.main.ViewportToWorldPoint(vector);
						InstanceclammisPriceTag3 = (Transform)Instantiate (clammisPriceTag3, vector, Quaternion.identity);	
						InstanceclammisPriceTag3.position = new Vector3 (InstanceclammisPriceTag3.position.x, InstanceclammisPriceTag3.position.y, -4);
							}
						Debug.Log(sceneLevel);
						// Not part of the else-if chain: the third purchase finishes the clam.
						// Removing the button's BoxCollider stops later raycasts from hitting it,
						// so no fourth purchase can happen.
						if (sceneLevel == 3)
						{	
							((SpriteRenderer) instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl3;
							Destroy (InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));//Use once! 
							vector = new Vector3(0.7f, -0.02f);
							vector = Camera.main.ViewportToWorldPoint(vector);
							instanceendOflevelLight = (Transform)Instantiate (endOflevelLightprefab, vector, Quaternion.identity);	
							instanceendOflevelLight.Rotate (90,0,0);
							// The pearl is placed 0.02 world units below the clam and at z 4, in
							// front of the clam's z 6.
							vector = new Vector3(instanceClammis.transform.position.x, instanceClammis.transform.position.y - 0.02f);
							InstancePerlPrefab = (Transform)Instantiate (perlPrefab, vector, Quaternion.identity);
							InstancePerlPrefab.position = new Vector3 (InstancePerlPrefab.position.x, InstancePerlPrefab.position.y, 4);
						}					
				}
				}
				// These tags each load a scene by name with Application.LoadLevel and are checked
				// after the upgrade branch on the same hit.
				if(hit.transform.tag == "vicshopbutton")
				{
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
			}
		}
	}

    public virtual void spawnTigerShark()
	{
		// With sharkType counted from 0, waves 0 to 2 use prefabTigerShark, wave 3 uses
		// prefabTigerShark2 and every later wave prefabTigerShark3. All three spawn at a random
		// viewport point within the inspector ranges, set to z 0.
		if (sharkType == 3)
			 {
			randomXTigerSharkSpawn = UnityEngine.Random.Range (MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
			randomYTigerSharkSpawn = UnityEngine.Random.Range (MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
			
			vector = new Vector2(randomXTigerSharkSpawn , randomYTigerSharkSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			
			instanceTigerShark = (Transform)Instantiate(prefabTigerShark2, vector, Quaternion.identity);
			var sharkPosition = instanceTigerShark.position;
			sharkPosition.z = 0;
			instanceTigerShark.position = sharkPosition;
		}
		else if (sharkType >= 4) 
		     {
			randomXTigerSharkSpawn = UnityEngine.Random.Range (MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
			randomYTigerSharkSpawn = UnityEngine.Random.Range (MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
			
			vector = new Vector2(randomXTigerSharkSpawn , randomYTigerSharkSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			
			instanceTigerShark = (Transform)Instantiate(prefabTigerShark3, vector, Quaternion.identity);
			var sharkPosition = instanceTigerShark.position;
			sharkPosition.z = 0;
			instanceTigerShark.position = sharkPosition;
		
		}
		else 
		   {
			randomXTigerSharkSpawn = UnityEngine.Random.Range (MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
		    randomYTigerSharkSpawn = UnityEngine.Random.Range (MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
			
			vector = new Vector2(randomXTigerSharkSpawn , randomYTigerSharkSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			
			instanceTigerShark = (Transform)Instantiate(prefabTigerShark, vector, Quaternion.identity);
			var sharkPosition = instanceTigerShark.position;
			sharkPosition.z = 0;
			instanceTigerShark.position = sharkPosition;
		}
	}


    public virtual void spawnEvilSquid()
	{
		// The trailing spawn below always runs, so counting from 0 the first three waves (0 to 2)
		// give one squid, counts 3 and 4 give two, and from 5 on three. Each squid is at z -5 and
		// turned 90 degrees about z.
		if  (SquidType == 3 || SquidType == 4) 
			{
			randomXSquidhSpawn = UnityEngine.Random.Range (MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
			randomYSquidSpawn = UnityEngine.Random.Range (MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
	
			vector = new Vector2(randomXSquidhSpawn , randomYSquidSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
	
			instanceprefabEvilSquid = (Transform)Instantiate(prefabEvilSquid, vector, Quaternion.identity);
			var extraSquidPosition = instanceprefabEvilSquid.position;
			extraSquidPosition.z = -5;
			instanceprefabEvilSquid.position = extraSquidPosition;
			instanceprefabEvilSquid.Rotate (0,0,90);
		}
		else if (SquidType >= 5) 
		     {
			for (int i = 0; i < (2); i++) 
				{
				randomXSquidhSpawn = UnityEngine.Random.Range (MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
				randomYSquidSpawn = UnityEngine.Random.Range (MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
				
				vector = new Vector2(randomXSquidhSpawn , randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				
				instanceprefabEvilSquid = (Transform)Instantiate(prefabEvilSquid, vector, Quaternion.identity);
					var extraSquidPosition = instanceprefabEvilSquid.position;
					extraSquidPosition.z = -5;
					instanceprefabEvilSquid.position = extraSquidPosition;
				instanceprefabEvilSquid.Rotate (0, 0, 90);
				}
		}
			// This block sits outside both branches and so adds one squid on every call.
			randomXSquidhSpawn = UnityEngine.Random.Range (MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
			randomYSquidSpawn = UnityEngine.Random.Range (MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
			
			vector = new Vector2(randomXSquidhSpawn , randomYSquidSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			
			instanceprefabEvilSquid = (Transform)Instantiate(prefabEvilSquid, vector, Quaternion.identity);
		var squidPosition = instanceprefabEvilSquid.position;
		squidPosition.z = -5;
		instanceprefabEvilSquid.position = squidPosition;
			instanceprefabEvilSquid.Rotate (0, 0, 90);
	}

    public virtual void spawnPufferfish()
	{
		// Two standard pufferfish are placed on every call at random viewport points, each at z
		// -5.
		for (int i = 0; i < (2); i++) 
			{

				randomXPufferfishSpawn = UnityEngine.Random.Range (MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
				randomYPufferfishSpawn = UnityEngine.Random.Range (MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
				
				vector = new Vector2(randomXPufferfishSpawn , randomYPufferfishSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				
				instanceprefabPufferfish = (Transform)Instantiate(prefabPufferfish, vector, Quaternion.identity);
					var pufferfishPosition = instanceprefabPufferfish.position;
					pufferfishPosition.z = -5;
					instanceprefabPufferfish.position = pufferfishPosition;
		}
		// Because pufferType is incremented after this call, counting from 0 the fourth wave
		// onward gets two extra pufferfish from the second prefab, four in all.
		if (pufferType >= 3) 
		    {
			for (int i = 0; i < (2); i++) 
			{
				randomXPufferfishSpawn = UnityEngine.Random.Range (MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
				randomYPufferfishSpawn = UnityEngine.Random.Range (MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
				
				vector = new Vector2(randomXPufferfishSpawn , randomYPufferfishSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				
				instanceprefabPufferfish = (Transform)Instantiate(prefabPufferfish2, vector, Quaternion.identity);
					var pufferfishPosition = instanceprefabPufferfish.position;
					pufferfishPosition.z = -5;
					instanceprefabPufferfish.position = pufferfishPosition;
			}
		}
    }

	/// <summary>
	/// Spawns at vector as Update left it: the random lower-band point converted to world space,
	/// with z 0 since the field is a Vector2.
	/// </summary>
	public virtual void spawnRandomBubbles()
	{
		Instantiate(prefabBubbles, vector, Quaternion.identity);
	}
}
