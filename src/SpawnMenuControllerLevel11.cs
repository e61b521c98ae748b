/*
 * Runs one underwater level scene. On start it places the background, shop buttons, the first
 * price tag and the clam at points relative to the camera viewport. Every frame it advances three
 * enemy timers and a bubble timer. Each enemy timer raises a shared danger warning three seconds
 * before it fires: the background animator flag, a text and a looping sound. Firing clears that
 * warning, spawns the enemy and draws a new interval. Mouse clicks are raycast against colliders:
 * the clam button spends GoldScore gold across three upgrade stages, and four other tags load
 * named scenes.
 */
using UnityEngine;
[System.Serializable]
public class SpawnMenuControllerLevel11 : MonoBehaviour
{
	public AudioClip onUpgradeClickSound;
	public Transform dangerLoopSound;
	public AudioClip perlAppearSound;
	
	/// <summary>
	/// Null while no warning is active; Update creates at most one instance and destroys it when
	/// any enemy spawns, the same as instanceDangerText.
	/// </summary>
	private Transform instancedangerLoopSound;
	public AudioClip SpawnEnemySound;
	// UI Buttons, images, and levelling
	public Sprite clammisButtonLvl2;
	public Sprite clammisButtonLvl3;
	public Animator animationBG;
	public Transform DangerText;
	private Transform instanceDangerText;

	public Transform noobifshButton;
	private Transform InstancenoobifshButton;
	public Transform clammisButton;
	private Transform InstanceclammisButton;
	public Transform upgradeFoodButton;
	private Transform InstanceupgradeFoodButton;
	public Transform upgradeWepButton;
	private Transform InstanceupgradeWepButton;
	public Transform pirayaButton;
	private Transform InstancepirayaButton;

	public Transform prefabBG;
	public Transform instanceBG;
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

	public Transform perlPrefab;
	private Transform InstancePerlPrefab;

	public Transform endOflevelLightprefab;
	private Transform instanceendOflevelLight;

	/// <summary>
	/// Counts clam upgrades bought in this scene and is reset to 0 in Start; Update uses the values
	/// 1, 2 and 3 to pick the upgrade stage.
	/// </summary>
	public int sceneLevel;
	/// <summary>
	/// Price of the next clam upgrade. Update replaces it with goldScoreLimitLvl2 after the first
	/// purchase and goldScoreLimitLvl3 after the second.
	/// </summary>
	public int goldScoreLimit;
	public int goldScoreLimitLvl2;
	public int goldScoreLimitLvl3;

	//Spawning Bubbles, sharks, puffers, squids
	public Transform prefabBubbles;
	public float randomBubbleTimer;
	
	public Transform prefabTigerShark;
	public Transform prefabTigerShark2;
	public Transform prefabTigerShark3;
	/// <summary>
	/// Chooses the prefab in spawnTigerShark and rises by one after every shark event. Nothing here
	/// resets it, so its inspector value sets the starting stage.
	/// </summary>
	public int sharkType;
	public Transform instanceTigerShark;
	/// <summary>
	/// Seconds since the last shark event, compared each frame with RandomTigerSharkSpawnTime,
	/// which is redrawn between the min and max fields after each spawn.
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
	

	public Transform prefabPufferfish;
	public Transform instanceprefabPufferfish;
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

	public Transform prefabEvilSquid;
	public Transform instanceprefabEvilSquid;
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

	/// <summary>
	/// Shared scratch position. Because it is a Vector2, storing a Vector3 or a
	/// ViewportToWorldPoint result drops z, so each Instantiate fed from it gets z 0 and the next
	/// line sets the real depth.
	/// </summary>
	public Vector2 vector;
	private Ray ray;
	private RaycastHit hit;
	
	public void Start ()	{
		// Clears per-play state; the static SpawnTheMenu.fishCount would otherwise keep its value
		// from an earlier scene.
		sceneLevel = 0;
		randomBubbleTimer = 0;
		SpawnTheMenu.fishCount = 0;

		// BG Spawn
		vector = new Vector3 (0.5f,0.5f,0);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceBG = Instantiate(prefabBG, vector, Quaternion.identity) as Transform;  
		// Moves the background 10 units along z, away from the buttons at -8 and the clam at 6.
		instanceBG.transform.Translate(0,0,10);
		// Update drives this Animator's "Danger" integer, so a child Animator must be found here.
		animationBG = (Animator)instanceBG.GetComponentInChildren(typeof(Animator));
		
		// Spawning the Buttons
		vector = new Vector3 (7/100.0f,85/100.0f,0);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstancenoobifshButton = Instantiate(noobifshButton, vector, Quaternion.identity) as Transform;  
		InstancenoobifshButton.position = new Vector3 (InstancenoobifshButton.position.x, InstancenoobifshButton.position.y, -8); 
		
		vector = new Vector3 (31/100.0f,85/100.0f,0);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisButton = Instantiate(clammisButton, vector, Quaternion.identity) as Transform;  
		InstanceclammisButton.position = new Vector3 (InstanceclammisButton.position.x, InstanceclammisButton.position.y, -8); 
		vector = new Vector3 (31/100.0f,96/100.0f,0);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisPriceTag1 = Instantiate (clammisPriceTag1, vector, Quaternion.identity) as Transform;
		InstanceclammisPriceTag1.position= new Vector3 (InstanceclammisPriceTag1.position.x, InstanceclammisPriceTag1.position.y, -8);
	
		// First delays come from the inspector ranges; after their first spawn the squid and
		// pufferfish switch to fixed windows.
		RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
		RandomSquidSpawnTime = Random.Range(minSquidSpawn, maxSquidSpawn);
		RandomTigerSharkSpawnTime = Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);


		//Spawn Clam
		vector = new Vector2(70/100.0f,10/100.0f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceClammis = Instantiate(prefabClammis, vector, Quaternion.identity) as Transform;  
			instanceClammis.position = new Vector3 (instanceClammis.position.x, instanceClammis.position.y, 6);
			
	
	}
	// Update is called once per frame
	public void Update () {
		RandomTigerSharkSpawnCounter += Time.deltaTime;
		RandomPufferfishSpawnCounter += Time.deltaTime;
		RandomSquidSpawnCounter += Time.deltaTime;
		randomBubbleTimer += Time.deltaTime;
			
		
		// Warning window opens three seconds before any enemy is due. For example, with the squid
		// due at 75 s, from 72 s Danger is 1. The null checks keep a single text and sound while
		// the window lasts across many frames.
		if(RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime -3 || RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime-3 || RandomSquidSpawnCounter >= RandomSquidSpawnTime-3)
		{
			animationBG.SetInteger("Danger",1);
			if(instanceDangerText == null)
			{
				vector = new Vector2(50/100.0f,30/100.0f);
				vector = Camera.main.ViewportToWorldPoint(vector);
				
				instanceDangerText = Instantiate(DangerText, vector, Quaternion.identity) as Transform;
				instanceDangerText.position = new Vector3 (instanceDangerText.position.x, instanceDangerText.position.y, -7);
				
				
			}
			if(instancedangerLoopSound == null)
			{
				vector = new Vector2(50/100.0f,50/100.0f);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instancedangerLoopSound = Instantiate(dangerLoopSound, vector, Quaternion.identity) as Transform;
				
			}
			
		}
		
		// This check comes after the warning block. A counter at or past its time is also past
		// time minus 3, so the text and sound were already created earlier in the same frame
		// before being destroyed here.
		if(RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime)
		{
			animationBG.SetInteger("Danger",0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnTigerShark();
			// Trace: with sharkType starting at 1, the first event uses prefabTigerShark, the
			// second prefabTigerShark2, and every later one prefabTigerShark3.
			sharkType +=1;
			RandomTigerSharkSpawnTime = Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);
			RandomTigerSharkSpawnCounter = 0;
		}
		if(RandomSquidSpawnCounter >= RandomSquidSpawnTime)
		{
			animationBG.SetInteger("Danger",0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnEvilSquid();
			// After the first squid event the interval is fixed at 70 to 82 s, whatever the
			// inspector set.
			minSquidSpawn = 70;
			maxSquidSpawn = 82;
			RandomSquidSpawnTime = Random.Range(minSquidSpawn, maxSquidSpawn);
			RandomSquidSpawnCounter = 0;
		}
		if(RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime)
		{
			animationBG.SetInteger("Danger",0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnPufferfish();
			// After the first pufferfish event the interval is fixed at 89 to 101 s.
			minPufferfishSpawn = 89;
			maxPufferfishSpawn = 101;
			RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
			RandomPufferfishSpawnCounter = 0;
		}
		// Spawns Bubbles
		if(randomBubbleTimer >= 10)
		{
			randomBubbleTimer = 0;
			float RandomBubbleSpawnPositionX = Random.Range (20/100.0f,80/100.0f);
			float RandomBubbleSpawnPositionY = Random.Range (15/100.0f,25/100.0f);
			vector = new Vector2(RandomBubbleSpawnPositionX,RandomBubbleSpawnPositionY);
			vector = Camera.main.ViewportToWorldPoint(vector);
			spawnRandomBubbles();
			
			
		}
		
		
		
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			// Physics.Raycast only hits 3D colliders, so clickable objects need one.
			if (Physics.Raycast (ray, out hit))
			{
				if(hit.transform.tag == "UpgradeClam")
				{
					Debug.Log(sceneLevel);
					// Buys only when gold covers the current price. Gold is deducted before
					// goldScoreLimit is raised, so the player pays the old price. Example: with a
					// limit of 100 and 150 gold, 50 remains.
					if (GoldScore.playersGold >= goldScoreLimit)
					{	
						sceneLevel +=1;
						
						GoldScore.playersGold = GoldScore.playersGold - goldScoreLimit;
						
						// Stages 1 and 2 each destroy the shown price tag and create the next one
						// at the same viewport spot, at depth -4.
						if(sceneLevel == 1)
						{
							((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl2;
							goldScoreLimit = goldScoreLimitLvl2;
							Destroy(InstanceclammisPriceTag1.gameObject);
							vector = new Vector3 (31/100.0f,96/100.0f,0);
							vector = Camera.main.ViewportToWorldPoint(vector);
							InstanceclammisPriceTag2 = Instantiate (clammisPriceTag2, vector, Quaternion.identity) as Transform;
							InstanceclammisPriceTag2.position= new Vector3 (InstanceclammisPriceTag2.position.x, InstanceclammisPriceTag2.position.y, -4);
							
						}
						else if(sceneLevel == 2)
						{
							((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl3;
							((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl2;
							
							goldScoreLimit = goldScoreLimitLvl3;
							Destroy(InstanceclammisPriceTag2.gameObject);
							vector = new Vector3 (31/100.0f,96/100.0f,0);
							vector = Camera.main.ViewportToWorldPoint(vector);
							InstanceclammisPriceTag3 = Instantiate (clammisPriceTag3, vector, Quaternion.identity) as Transform;
							InstanceclammisPriceTag3.position= new Vector3 (InstanceclammisPriceTag3.position.x, InstanceclammisPriceTag3.position.y, -4);
  
						}
						Debug.Log(sceneLevel);
						// A separate if rather than part of the else chain, reached on the third
						// purchase. It removes the clam button's BoxCollider so that collider no
						// longer catches clicks.
						if(sceneLevel == 3)
						
						{
							((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl3;
							Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));
							// The light sits below the bottom edge at the clam's viewport x and is
							// turned 90 degrees about x.
							vector = new Vector3 (70/100.0f,-2/100.0f,0);
							vector = Camera.main.ViewportToWorldPoint(vector);
							instanceendOflevelLight = Instantiate(endOflevelLightprefab, vector, Quaternion.identity) as Transform;
							instanceendOflevelLight.Rotate(90,0,0);
							
						
							// The pearl is placed 0.02 world units, not viewport units, below the
							// clam. It is then set to depth 4, nearer the camera than the clam at
							// 6.
							vector = new Vector3 (instanceClammis.transform.position.x,instanceClammis.transform.position.y-2/100.0f,0);
							InstancePerlPrefab = Instantiate (perlPrefab, vector, Quaternion.identity) as Transform;
							
							  InstancePerlPrefab.position= new Vector3 (InstancePerlPrefab.position.x, InstancePerlPrefab.position.y, 4); 
						}
					}	
				}
				else if(hit.transform.tag == "vicshopbutton")
				{
				// LoadLevel by name needs these scenes to be listed in the build settings.
				Application.LoadLevel("UnlockPetsScene");
				}
				else if(hit.transform.tag == "viclevelbutton")
				{
					Application.LoadLevel("ChooseLevelScene");
				}
				else if(hit.transform.tag == "vicrestartbutton")
				{
					Application.LoadLevel("level1");
				}
				else if(hit.transform.tag == "vicmenubutton")
				{
					Application.LoadLevel("MainMenu");
				}
				
			}
			
		}
	}
	
	/// <summary>
	/// Picks a random viewport point from the min and max fields. A sharkType below 1 matches no
	/// branch, so nothing is spawned and instanceTigerShark keeps its previous value.
	/// </summary>
	public void spawnTigerShark()
	{
		randomXTigerSharkSpawn = Random.Range(MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
		randomYTigerSharkSpawn = Random.Range(MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
		vector = new Vector2(randomXTigerSharkSpawn,randomYTigerSharkSpawn);
		vector = Camera.main.ViewportToWorldPoint(vector);
		if(sharkType == 1)
		{
			instanceTigerShark = Instantiate(prefabTigerShark, vector, Quaternion.identity) as Transform;  
			instanceTigerShark.position = new Vector3 (instanceTigerShark.position.x, instanceTigerShark.position.y, 0);
		}
		if(sharkType == 2)
		{
			instanceTigerShark = Instantiate(prefabTigerShark2, vector, Quaternion.identity) as Transform;  
			instanceTigerShark.position = new Vector3 (instanceTigerShark.position.x, instanceTigerShark.position.y, 0);
		}
		if(sharkType > 2)
		{
			instanceTigerShark = Instantiate(prefabTigerShark3, vector, Quaternion.identity) as Transform;  
			instanceTigerShark.position = new Vector3 (instanceTigerShark.position.x, instanceTigerShark.position.y, 0);
		}
						
	}
	public void  spawnEvilSquid()
	{
		// Two squids per event, each at its own random point, set to depth -5 and turned 90
		// degrees about z; instanceprefabEvilSquid keeps only the second.
		for(int i = 0; i <2; i++)
		{
			randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
			randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
			vector = new Vector2(randomXSquidhSpawn,randomYSquidSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceprefabEvilSquid = Instantiate(prefabEvilSquid, vector, Quaternion.identity) as Transform;
			instanceprefabEvilSquid.position = new Vector3 (instanceprefabEvilSquid.position.x, instanceprefabEvilSquid.position.y, -5); 
			instanceprefabEvilSquid.Rotate(0,0,90);
		}
						
	}
	public void spawnPufferfish()
	{
		// Two pufferfish per event, each at its own random point and depth -5; the field keeps
		// only the last one.
		for(int i = 0; i <2; i++)
		{
			randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
			randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
			vector = new Vector2(randomXPufferfishSpawn,randomYPufferfishSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceprefabPufferfish = Instantiate(prefabPufferfish, vector, Quaternion.identity) as Transform;  
			instanceprefabPufferfish.position = new Vector3 (instanceprefabPufferfish.position.x, instanceprefabPufferfish.position.y, -5); 
		}
						
	}
	/// <summary>
	/// Uses whatever vector currently holds, so the caller must set the position first.
	/// </summary>
	public void spawnRandomBubbles()
	{
		Instantiate(prefabBubbles, vector, Quaternion.identity);
	}
}
