/*
 * Drives one level's scene: it places the background, the upgrade button, the price tag and the
 * clam at start, then each frame runs three independent spawn timers (bomber shark, pufferfish,
 * black deepfish) plus a bubble timer, and handles mouse clicks. A few seconds before any timer
 * fires it shows a danger warning with a looping sound, and the spawn that ends the wait removes
 * the warning again. Clicks are raycast into the scene and dispatched by tag, either to buy clam
 * upgrades with the shared gold score or to load other scenes. Most methods share the scratch
 * field vector for positions, so its value at call time matters.
 */
using UnityEngine;

public class SpawnMenuControllerLevel8 : MonoBehaviour {
	public AudioClip onUpgradeClickSound;
	public Transform dangerLoopSound;
	private Transform instancedangerLoopSound;
	public AudioClip perlAppearSound;

	public AudioClip SpawnEnemySound;
	
	public bool deepFishLevel = false;

	public Sprite clammisButtonLvl2;
	public Sprite clammisButtonLvl3;
	public Transform prefabNoobFish;
	private Transform instanceNoobFish;
	public Animator animationBG;
	
	public Transform DangerText;
	private Transform instanceDangerText;

	public Transform bomberfishInfoPanel;
	private Transform instancebomberfishInfoPanel;
	
	public Transform noobifshButton;
	private Transform InstancenoobifshButton;
	public Transform clammisButton;
	private Transform InstanceclammisButton;
	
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
	
	public int sceneLevel = 0;
	public int goldScoreLimit;
	public int goldScoreLimitLvl2;
	public int goldScoreLimitLvl3;
	
	public Transform prefabBubbles;
	public float randomBubbleTimer = 0;

	public Transform BomberShark;
	public Transform BomberShark2;
	public int sharkType = 0;
	public Transform instanceBomberShark;
	public float RandomBomberSharkSpawnCounter = 0f;
	public float RandomBomberSharkSpawnTime = 0f;
	public float minBomberSharkSpawn = 0f;
	public float maxBomberSharkSpawn = 0f;
	public float randomXBomberSharkSpawn = 0f;
	public float randomYBomberSharkSpawn = 0f;
	public float MinRandomXBomberSharkSpawn = 0f;
	public float MaxRandomXBomberSharkSpawn = 0f;
	
	public float MinRandomYBomberSharkSpawn = 0f;
	public float MaxRandomYBomberSharkSpawn = 0f;

	public Transform prefabPufferfish;
	public int pufferType = 0;
	public Transform instanceprefabPufferfish;
	public float RandomPufferfishSpawnCounter = 0f;
	public float RandomPufferfishSpawnTime = 0f;
	public float minPufferfishSpawn = 0f;
	public float maxPufferfishSpawn = 0f;
	public float randomXPufferfishSpawn = 0f;
	public float randomYPufferfishSpawn = 0f;
	public float MinRandomXPufferfishSpawn = 0f;
	public float MaxRandomXPufferfishSpawn = 0f;
	
	public float MinRandomYPufferfishfishSpawn = 0f;
	public float MaxRandomYPufferfishfishSpawn = 0f;
	
	public Transform prefabDeepfishBlack;
	private Transform instanceprefabDeepfishBlack;
	public float RandomDeepfishBlackSpawnCounter = 0f;
	public float RandomDeepfishBlackSpawnTime = 0f;
	public float minDeepfishBlackSpawn = 0f;
	public float maxDeepfishBlackSpawn = 0f;
	public float randomXDeepfishBlackSpawn = 0f;
	public float randomYDeepfishBlackSpawn = 0f;
	public float MinRandomXDeepfishBlackSpawn = 0f;
	public float MaxRandomXDeepfishBlackSpawn = 0f;
	
	public float MinRandomYDeepfishBlackSpawn = 0f;
	public float MaxRandomYDeepfishBlackSpawn = 0f;
	
	public Transform prefabSpawnFish;
	/// <summary>
	/// Shared scratch position. Because it is a Vector2, each viewport-to-world result loses its z
	/// and is placed at z 0, so callers set z afterwards. spawnRandomBubbles reads whatever Update
	/// last stored here.
	/// </summary>
	public Vector2 vector = new Vector2();
	private Ray ray;
	private RaycastHit hit;

	// Use this for initialization
	public void Start () {
		// Resets the upgrade count, the bubble timer and the static fish count shared with
		// SpawnTheMenu, so each scene load starts from zero.
		sceneLevel = 0;
		randomBubbleTimer = 0;
		SpawnTheMenu.fishCount = 0;
		
		vector = new Vector3 (0.5f,0.5f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceBG = Instantiate (prefabBG, vector, Quaternion.identity) as Transform;
		// Pushes the background 10 units back along z. With identity rotation, the local Translate
		// equals a world move.
		instanceBG.transform.Translate(0,0,10f);
		// Later writes to the Danger parameter go to the first Animator found on the background or
		// its children.
		animationBG = (Animator)instanceBG.GetComponentInChildren(typeof(Animator));
		
		vector = new Vector3 (0.07f,0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstancenoobifshButton = Instantiate (noobifshButton, vector, Quaternion.identity) as Transform;
		var temp = InstancenoobifshButton.position;
		temp.z = -4;
		InstancenoobifshButton.position = temp;
		
		vector = new Vector3 (0.31f,0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisButton = Instantiate (clammisButton, vector, Quaternion.identity) as Transform;
		temp = InstanceclammisButton.position;
		temp.z = -4;
		InstanceclammisButton.position = temp;
		
		vector = new Vector3 (0.31f,0.96f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisPriceTag1 = Instantiate (clammisPriceTag1, vector, Quaternion.identity) as Transform;
		temp = InstanceclammisPriceTag1.position;
		temp.z = -4;
		InstanceclammisPriceTag1.position = temp;
		
		// The first interval for each spawner comes from its Inspector min/max. Later intervals
		// may be replaced by hard-coded ranges in Update.
		RandomBomberSharkSpawnTime = Random.Range(minBomberSharkSpawn, maxBomberSharkSpawn);
		
		RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
		
		RandomDeepfishBlackSpawnTime = Random.Range(minDeepfishBlackSpawn, maxDeepfishBlackSpawn);
		
		vector = new Vector2(0.7f,0.1f); 
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceClammis = Instantiate (prefabClammis, vector, Quaternion.identity) as Transform;
		temp = instanceClammis.position;
		temp.z = 6;
		instanceClammis.position = temp;
		
		
		
	}//start
	
	// Update is called once per frame
	public void Update () {
		
		// The counters grow by scaled time. While spawnBomberShark has set timeScale to 0,
		// deltaTime is 0 and all timers freeze.
		RandomBomberSharkSpawnCounter += Time.deltaTime;
		
		RandomPufferfishSpawnCounter += Time.deltaTime;
		
		RandomDeepfishBlackSpawnCounter += Time.deltaTime;
		
		randomBubbleTimer += Time.deltaTime;

		Vector3 temp;

		// The warning starts 3 seconds before any spawner is due. For example, if the pufferfish
		// time is 51.4, the warning appears once its counter reaches 48.4.
		if(RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime-3 || 
		   RandomBomberSharkSpawnCounter >= RandomBomberSharkSpawnTime-3 || 
		   RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime-3){
			animationBG.SetInteger("Danger", 1);

			// The null checks create the text and the loop sound only once per warning, although
			// this branch runs every frame. After Destroy, Unity's null comparison is true again,
			// so the next warning recreates them.
			if (instanceDangerText == null){
				vector = new Vector2(0.5f,0.3f); 
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceDangerText  = Instantiate (DangerText, vector, Quaternion.identity) as Transform;
				temp =   instanceDangerText.position;
				temp.z = -7;
				instanceDangerText.position = temp;
			}
		
			if (instancedangerLoopSound == null){
				vector = new Vector2(0.5f,0.5f); 
				vector = Camera.main.ViewportToWorldPoint(vector);

				instancedangerLoopSound  = Instantiate (dangerLoopSound, vector, Quaternion.identity) as Transform;

			}
		}
		
		//---------------------------------------------------------------------------------------------------------toxic animation
		if (RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime){
			animationBG.SetInteger("Danger", 0);

			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);

		spawnPufferfish();

		// pufferType counts pufferfish spawns made so far. It is incremented after spawnPufferfish
		// has read it.
		pufferType ++;



		// From the second spawn on, the interval changes with the count: 51–52 seconds after the
		// second spawn, 30–31 after the third and 34–35 after the fourth. After that, the last
		// range stays.
		if (pufferType == 2){
		minPufferfishSpawn = 51;
		maxPufferfishSpawn = 52;
	}

		if (pufferType == 3){
			minPufferfishSpawn = 30;
			maxPufferfishSpawn = 31;
		}
		
		if (pufferType == 4){
			minPufferfishSpawn = 34;
			maxPufferfishSpawn = 35;
		}

		// Random.Range on floats returns a value between min and max inclusive. A range such as
		// 30–31 gives about 30 seconds with up to one second of jitter.
		RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);



		RandomPufferfishSpawnCounter = 0;



		}//if

		if (RandomBomberSharkSpawnCounter >= RandomBomberSharkSpawnTime){
			
			animationBG.SetInteger("Danger", 0);

			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);

		spawnBomberShark();

		// sharkType counts bomber shark spawns. After the second spawn the interval becomes 65–66
		// seconds, and from the third on it is 70–71. spawnBomberShark switches prefab once this
		// count reaches 3.
		sharkType ++;	

		if (sharkType == 2){
			minBomberSharkSpawn = 65;
			maxBomberSharkSpawn = 66;
		}

		if (sharkType == 3){
			minBomberSharkSpawn = 70;
			maxBomberSharkSpawn = 71;
		}
		
		RandomBomberSharkSpawnTime = Random.Range(minBomberSharkSpawn, maxBomberSharkSpawn);

		
		
		RandomBomberSharkSpawnCounter = 0;
		
		}//if
		
		if (RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime){
			animationBG.SetInteger("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnDeepfishBlack();

		// The black deepfish never changes its range and keeps redrawing from the Inspector
		// min/max.
		RandomDeepfishBlackSpawnTime = Random.Range(minDeepfishBlackSpawn, maxDeepfishBlackSpawn);
		
		RandomDeepfishBlackSpawnCounter = 0;

		}//if
		
		// Every 10 seconds of game time, a random point in the lower band of the screen is chosen:
		// x from 0.2 to 0.8, y from 0.15 to 0.25 of the viewport. It is left in vector, where
		// spawnRandomBubbles reads it, so the assignment must come before that call.
		if (randomBubbleTimer >= 10){
			randomBubbleTimer = 0;

			var x =  Random.Range(0.2f,0.8f);
			var y =  Random.Range(0.15f,0.25f);
			
			vector = new Vector2(x,y); 
			vector = Camera.main.ViewportToWorldPoint(vector);
			
			spawnRandomBubbles();
			
		}//if
		
		// A left click casts a ray from the main camera through the cursor. Only objects with a 3D
		// collider can be hit and dispatched by tag below.
		if (Input.GetMouseButtonDown(0)) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit)){
				if (hit.transform.tag == "UpgradeClam"){
					Debug.Log(sceneLevel);
					// An upgrade is bought only when the shared gold covers the current price. The
					// price is then deducted, and goldScoreLimit moves on to the next level's
					// price.
					if (GoldScore.playersGold >= goldScoreLimit){
						AudioSource.PlayClipAtPoint(onUpgradeClickSound, hit.transform.position);
						sceneLevel ++;
						GoldScore.playersGold -= goldScoreLimit;
						
						// The first upgrade swaps the button sprite and replaces the level-1 price
						// tag with the level-2 tag at the same viewport spot.
						if (sceneLevel == 1){
							((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl2;
							goldScoreLimit = goldScoreLimitLvl2;
							
							Destroy (InstanceclammisPriceTag1.gameObject);
							vector = new Vector3 (0.31f,0.96f);
							vector = Camera.main.ViewportToWorldPoint(vector);
							InstanceclammisPriceTag2 = Instantiate (clammisPriceTag2, vector, Quaternion.identity) as Transform;
							temp = InstanceclammisPriceTag2.position;
							temp.z = -4;
							InstanceclammisPriceTag2.position = temp;
							
						}else if (sceneLevel == 2){
							((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl3;
							((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl2;
							goldScoreLimit = goldScoreLimitLvl3;
							
							Destroy (InstanceclammisPriceTag2.gameObject);
							vector = new Vector3 (0.31f,0.96f);
							vector = Camera.main.ViewportToWorldPoint(vector);
							InstanceclammisPriceTag3 = Instantiate (clammisPriceTag3, vector, Quaternion.identity) as Transform;
							temp = InstanceclammisPriceTag3.position;
							temp.z = -4;
							InstanceclammisPriceTag3.position = temp;
						}
						Debug.Log(sceneLevel);

						// The third upgrade shows the final clam sprite. It removes the button's
						// BoxCollider so raycasts stop reaching the button through it. It also
						// places the end-of-level light, tilted 90 degrees on x, near the clam's
						// screen position and puts a pearl 0.02 below the clam at z 4.
						if (sceneLevel == 3){
							((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl3;
							
							Destroy (InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider))); 
							
							vector = new Vector3 (0.7f,-0.02f);
							vector = Camera.main.ViewportToWorldPoint(vector);
							instanceendOflevelLight = Instantiate (endOflevelLightprefab, vector, Quaternion.identity) as Transform;
							instanceendOflevelLight.Rotate(90, 0, 0);
							AudioSource.PlayClipAtPoint(perlAppearSound, vector);

							//Perl Instantiate
							vector = new Vector3 (instanceClammis.transform.position.x,instanceClammis.transform.position.y-0.02f);
							InstancePerlPrefab = Instantiate (perlPrefab, vector, Quaternion.identity) as Transform;
							temp = InstancePerlPrefab.position;
							temp.z = 4;
							InstancePerlPrefab.position = temp;
						}
					}
				}
				
				else if (hit.transform.tag == "vicshopbutton"){
					// Each of these tags loads another scene by name.
					Application.LoadLevel ("UnlockPetsScene");
				}
				else if (hit.transform.tag == "viclevelbutton"){
					Application.LoadLevel ("ChooseLevelScene");
				}
				else if (hit.transform.tag == "vicrestartbutton"){
					Application.LoadLevel ("level1");
				}
				else if (hit.transform.tag == "vicmenubutton"){
					Application.LoadLevel ("MainMenu");
				}
				else if (hit.transform.tag == "hideBombershark"){
					// Closes the bomber shark info panel and restores normal time, undoing the
					// pause set when the panel opened.
					Destroy (instancebomberfishInfoPanel.gameObject);
					Time.timeScale = 1;
				}
				
			}//if
			
		}//if
		
	}
	
	/// <summary>
	/// Spawns one bomber shark at a random viewport point inside the Min/Max X and Y ranges.
	/// </summary>
	public void spawnBomberShark(){
		Vector3 temp;

		// The key is stored in PlayerPrefs, so the info panel and its pause appear only the first
		// time a bomber shark spawns on this device. Later spawns skip this block.
		if (PlayerPrefs.HasKey("bomberPanel") == false)
		{
			PlayerPrefs.SetInt("bomberPanel", 1);
			vector = new Vector3 (0.5f,0.5f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instancebomberfishInfoPanel = Instantiate (bomberfishInfoPanel, vector, Quaternion.identity) as Transform;
			temp = instancebomberfishInfoPanel.position;
			temp.z = -8;
			instancebomberfishInfoPanel.position = temp;
			Time.timeScale = 0;
		}

		// Because Update increments sharkType after this call, the first three spawns use
		// BomberShark and the fourth and later use BomberShark2.
		if (sharkType >=3){


			randomXBomberSharkSpawn = Random.Range(MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn);
			randomYBomberSharkSpawn = Random.Range(MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn);
			
			vector = new Vector2(randomXBomberSharkSpawn,randomYBomberSharkSpawn); 
			vector = Camera.main.ViewportToWorldPoint(vector);
			
			instanceBomberShark = Instantiate (BomberShark2, vector, Quaternion.identity) as Transform;
			temp = instanceBomberShark.position;
			temp.z = 0;
			instanceBomberShark.position = temp;

		}else{

		randomXBomberSharkSpawn = Random.Range(MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn);
		randomYBomberSharkSpawn = Random.Range(MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn);
		
		vector = new Vector2(randomXBomberSharkSpawn,randomYBomberSharkSpawn); 
		vector = Camera.main.ViewportToWorldPoint(vector);
		
		instanceBomberShark = Instantiate (BomberShark, vector, Quaternion.identity) as Transform;
		temp = instanceBomberShark.position;
		temp.z = 0;
		instanceBomberShark.position = temp;
		
		}
	}//spawnBomberShark
	
	/// <summary>
	/// Spawns pufferfish at random viewport points inside the configured ranges, all at z -5.
	/// </summary>
	public void spawnPufferfish(){
			Vector3 temp;
		
			// When the pufferType read here is 4, 5, 7 or 11, an extra fish is made. The fifth,
			// sixth, eighth and twelfth spawns therefore produce two pufferfish, each at its own
			// random point.
			if (pufferType == 4 ||pufferType == 5 ||pufferType == 7 || pufferType == 11){
				randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
				randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
		
				vector = new Vector2(randomXPufferfishSpawn,randomYPufferfishSpawn); 
				vector = Camera.main.ViewportToWorldPoint(vector);
		
				instanceprefabPufferfish = Instantiate (prefabPufferfish, vector, Quaternion.identity) as Transform;
				temp = instanceprefabPufferfish.position;
				temp.z = -5;
				instanceprefabPufferfish.position = temp;
			
			}
			
			randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
			randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
			
			vector = new Vector2(randomXPufferfishSpawn,randomYPufferfishSpawn); 
			vector = Camera.main.ViewportToWorldPoint(vector);
			
			instanceprefabPufferfish = Instantiate (prefabPufferfish, vector, Quaternion.identity) as Transform;
			temp = instanceprefabPufferfish.position;
			temp.z = -5;
			instanceprefabPufferfish.position = temp;

	}//spawnPufferfish
	
	/// <summary>
	/// Spawns one black deepfish at a random viewport point in its ranges, at z -8.
	/// </summary>
	public void spawnDeepfishBlack(){
		Vector3 temp;

		randomXDeepfishBlackSpawn = Random.Range(MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn);
		randomYDeepfishBlackSpawn = Random.Range(MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn);
		
		vector = new Vector2(randomXDeepfishBlackSpawn,randomYDeepfishBlackSpawn); 
		vector = Camera.main.ViewportToWorldPoint(vector);
		
		instanceprefabDeepfishBlack = Instantiate (prefabDeepfishBlack, vector, Quaternion.identity) as Transform;
		temp = instanceprefabDeepfishBlack.position;
		temp.z = -8;
		instanceprefabDeepfishBlack.position = temp;
	}//spawnDeepfishBlack
	
	public void spawnRandomBubbles(){
		// Uses the shared vector exactly as Update left it, so called on its own it reuses the
		// last stored position.
		Instantiate (prefabBubbles, vector, Quaternion.identity);
	}




}//class
