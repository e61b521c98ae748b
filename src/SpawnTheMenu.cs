/*
 * Builds a level scene from values saved in PlayerPrefs and then drives all of its mouse input.
 * Start reads the chosen level name and places that level's controller prefab. It places the
 * upgrade buttons, the food grid, the chest and the scenery, spawns the pets the player owns, and
 * then unlocks buttons by adding colliders. Update raycasts each left click and picks an action
 * from the tag of the object hit: buying fish or upgrades, dropping food, collecting coins,
 * damaging enemies or finishing the level with a pearl. The gold total lives in the static
 * GoldScore.playersGold, and the vector field is scratch space that many steps overwrite. A shared
 * counter returns to the main menu after a win or a game over.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpawnTheMenu : MonoBehaviour
{
	public int SOUNDS;
	public Transform waterSoundLoop;
	private Transform InstancewaterSoundLoop;

	public AudioClip spawnFishButtonSound;
	public AudioClip victorySound;
	public AudioClip spawnFishSplashSound;
	public AudioClip spawnFoodSound;
	public AudioClip onUpgradeClickSound;
	public AudioClip coinPickUpSound;
	public Transform coinEffect;
	public AudioClip fireWorkSound;
	public AudioClip enemyhitlvl1sound;
	public AudioClip enemyhitlvl2sound;
	/// <summary>
	/// Scratch position for the coin-pickup effect; it is rewritten on every coin click before it
	/// is used.
	/// </summary>
	public Vector2 vector2;

	public int FOOD;
	public Transform upgradeFoodButton;
	private Transform InstanceupgradeFoodButton;
	public Sprite FoodUpgAvaiableSprite;
	public Sprite FoodUpgedSprite;
	public Sprite FoodUpgedSprite2;
	public Sprite FoodUpgAvaiableSprite2;
	public Transform prefabFood;
	private Transform instanceFood;
	public Transform prefabFoodlvl2;
	public Transform prefabFoodlvl3;
	/// <summary>
	/// Ranges from 1 to 3. It picks the food prefab dropped on the grid and which food-upgrade
	/// branch a click on the button can take.
	/// </summary>
	private int foodLevel;

	public int WEAPON;
	public Transform upgradeWepButton;
	private Transform InstanceupgradeWepButton;
	public Sprite WepUpgAvaiableSprite;
	public Sprite WepUpgAvaiableSprite2;
	public Sprite WepUpgdASprite;
	/// <summary>
	/// Ranges from 1 to 3. On an enemy hit it picks the hit prefab, the sound and which
	/// decreaseHealthBy message is sent.
	/// </summary>
	private int wepLvl;
	private int dmg;
	public Transform sharkHitprefab;
	public Transform sharkHitprefabLvL2;
	public Transform sharkHitprefabLvL3;
	private Transform instancesharkHit;

	public int PIRAYA;
	public Transform PirayaPrefab;
	private Transform instancePiraya;
	public Transform pirayaButton;
	private Transform InstancepirayaButton;
	public Sprite pirayaAvaiableSprite;

	public int VICTORY;
	/// <summary>
	/// Set per level in Start. It is both the number of gems a pearl adds to TotalGems and the
	/// index (1 to 6) of the victory screen shown.
	/// </summary>
	public int rewardType;
	public Transform victoryScreen;
	private Transform InstancevictoryScreen;
	public Transform victoryScreen2;
	public Transform victoryScreen3;
	public Transform victoryScreen4;
	public Transform victoryScreen5;
	public Transform victoryScreen6;
	public Transform victoryMenu; 
	private Transform InstancevictoryMenu;
	public Transform victoryFireWork;
	private Transform InstancevictoryFireWork;
	/// <summary>
	/// Stays at its default of 0 until the victory or game-over code sets it to 1. From then on
	/// Update adds frame time, and the main menu loads at 10, about 9 seconds later.
	/// </summary>
	private float counterForBackingToMenu;
	/// <summary>
	/// Number of the level loaded in Start. A pearl advances saved progress only when this equals
	/// the stored CurrentLevel.
	/// </summary>
	private int thisIsLevel;

	[System.NonSerialized]
	public static int fishCount;
	public Transform prefabNoobFish;
	public Transform instanceNoobFish;
	public Transform prefabChestHit;

	public Transform gameoverScreen;
	public Transform InstancegameoverScreen;
	public Transform gameOverMenu;
	public Transform InstancevictorygameOverMenu;
	/// <summary>
	/// Latch that makes the game-over menu spawn once, even though its condition stays true on
	/// later frames.
	/// </summary>
	public bool spawnedGameoverMenu;

	public int LEVELS;
	public Transform prefabGameControllerLevel1;
	private Transform instanceprefabGameControllerLevel1;
	public Transform prefabGameControllerLevel2;
	private Transform instanceprefabGameControllerLevel2;
	public Transform prefabGameControllerLevel3;
	private Transform instanceprefabGameControllerLevel3;
	public Transform prefabGameControllerLevel4;
	private Transform instanceprefabGameControllerLevel4;
	public Transform prefabGameControllerLevel5;
	private Transform instanceprefabGameControllerLevel5;
	public Transform prefabGameControllerLevel6;
	private Transform instanceprefabGameControllerLevel6;
	public Transform prefabGameControllerLevel7;
	private Transform instanceprefabGameControllerLevel7;
	public Transform prefabGameControllerLevel8;
	private Transform instanceprefabGameControllerLevel8;

	public Transform prefabGameControllerLevel9;
	private Transform instanceprefabGameControllerLevel9;
	public Transform prefabGameControllerLevel10;
	private Transform instanceprefabGameControllerLevel10;
	public Transform prefabGameControllerLevel11;
	private Transform instanceprefabGameControllerLevel11;
	public Transform prefabGameControllerLevel12;
	private Transform instanceprefabGameControllerLevel12;

	public Transform prefabGameControllerLevel13;
	private Transform instanceprefabGameControllerLevel13;
	public Transform prefabGameControllerLevel14;
	private Transform instanceprefabGameControllerLevel14;
	public Transform prefabGameControllerLevel15;
	private Transform instanceprefabGameControllerLevel15;
	public Transform prefabGameControllerLevel16;
	private Transform instanceprefabGameControllerLevel16;
	public Transform prefabGameControllerLevel17;
	private Transform instanceprefabGameControllerLevel17;

	public Transform prefabGameControllerLevel18;
	private Transform instanceprefabGameControllerLevel18;
	public Transform prefabGameControllerLevel19;
	private Transform instanceprefabGameControllerLevel19;

	public Transform crabPrefab;
	private Transform InstancecrabPrefab;

	public Transform crab2Prefab;
	private Transform Instancecrab2Prefab;

	public Transform eelPrefab;
	private Transform InstanceeelPrefab;

	public Transform boatPrefab;
	private Transform InstanceboatPrefab;

	public Transform boatlvl2Prefab;
	private Transform Instanceboatlvl2Prefab;

	public Transform boatlvl3Prefab;
	private Transform Instanceboatlvl3Prefab;

	public Transform turtlePrefab;
	private Transform InstanceturtlePrefab;

	public Transform goldFishPrefab;
	private Transform InstancegoldFishPrefab;

	public Transform AngelFishPrefab;
	private Transform InstanceAngelFishPrefab;

	public Transform MotherFishPrefab;
	private Transform InstanceMotherFishPrefab;

	public Transform SeahorsePrefab;
	private Transform InstanceSeahorsePrefab;

	public Transform FatherfishPrefab;
	private Transform InstanceFatherfishPrefab;

	public Transform Twinhorse1Prefab;
	private Transform InstanceTwinhorse1Prefab;

	public Transform Twinhorse2Prefab;
	private Transform InstanceTwinhorse2Prefab;

	public Transform ArmorturtlePrefab;
	private Transform InstanceArmorturtlePrefab;

	public Transform DiamondfishPrefab;
	private Transform InstanceDiamondfishPrefab;

	public Transform prefabBottom;
	public Transform instanceBottom;

	public Transform prefabKiste;
	public Transform instanceKiste;

	public Transform prefabFoodGrid;
	public Transform instanceFoodGrid;

	/// <summary>
	/// Seconds since the last banner spawn. A banner appears when it reaches 30.
	/// </summary>
	public float ADSpawnCounter;
	/// <summary>
	/// Seconds since the last banner spawn, counted separately so the banner can be removed at 15
	/// while the spawn timer keeps running.
	/// </summary>
	public float ADdeleteCounter;
	public GameObject adbanner;
	public GameObject adbannerInstance;

	/// <summary>
	/// Shared scratch position. Start, Update and the ad banner all read whatever value it was last
	/// given, so the order of assignments matters.
	/// </summary>
	public Vector2 vector;
	/// <summary>
	/// Kept as fields and overwritten on each click. The FoodGrid and enemy branches reuse the
	/// ray's origin as the spawn point.
	/// </summary>
	Ray ray;
	RaycastHit hit;

	/// <summary>
	/// Sets the starting upgrade levels and gold, places the selected level's controller, then the
	/// HUD buttons and scenery, then the pets. The button unlock check runs last because it needs
	/// the button instances created here.
	/// </summary>
	public virtual void  Start (){
		dmg = 1;
		wepLvl = 1;
		foodLevel = 1;
		spawnedGameoverMenu = false;

		ADSpawnCounter = 0;
		ADdeleteCounter = 0;

		// A Headstart value of 1 gives 900 starting gold instead of 300. The key is reset to 0 and
		// saved at once, so the bonus applies to one level start only.
		if(PlayerPrefs.GetInt("Headstart") == 1){
			GoldScore.playersGold = 900;
			PlayerPrefs.SetInt("Headstart",0);
			PlayerPrefs.Save();
		} else 
			GoldScore.playersGold = 300;

		// ViewportToWorldPoint returns a Vector3, but storing it in the Vector2 field drops z.
		// Each instance therefore lands at z 0 and has its z set afterwards, here -3 for the
		// controller.
		vector = new Vector2(0.065f,0.68f);
		vector = Camera.main.ViewportToWorldPoint(vector);

		// Each LevelN name is compared on its own. When a name matches, that branch places its
		// controller and sets thisIsLevel and rewardType. If no name matches, thisIsLevel stays 0
		// and rewardType keeps its Inspector value.
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level1") == true){
			instanceprefabGameControllerLevel1 = Instantiate(prefabGameControllerLevel1, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel1.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel1.position = controllerPosition;

			thisIsLevel = 1;
			rewardType = 1;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level2") == true){
			instanceprefabGameControllerLevel2 = Instantiate(prefabGameControllerLevel2, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel2.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel2.position = controllerPosition;

			thisIsLevel = 2;
			rewardType = 1;
		}
		
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level3") == true){
			instanceprefabGameControllerLevel3 = Instantiate(prefabGameControllerLevel3, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel3.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel3.position = controllerPosition;

			thisIsLevel = 3;
			rewardType = 1;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level4") == true){
			instanceprefabGameControllerLevel4 = Instantiate(prefabGameControllerLevel4, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel4.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel4.position = controllerPosition;

			thisIsLevel = 4;
			rewardType = 1;
		}
		// Levels 5 to 9 use rewardType 2, while levels 1 to 4 above use 1.
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level5") == true){
			instanceprefabGameControllerLevel5 = Instantiate(prefabGameControllerLevel5, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel5.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel5.position = controllerPosition;

			thisIsLevel = 5;
			rewardType = 2;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level6") == true){
			instanceprefabGameControllerLevel6 = Instantiate(prefabGameControllerLevel6, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel6.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel6.position = controllerPosition;

			thisIsLevel = 6;
			rewardType = 2;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level7") == true){
			instanceprefabGameControllerLevel7 = Instantiate(prefabGameControllerLevel7, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel7.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel7.position = controllerPosition;

			thisIsLevel = 7;
			rewardType = 2;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level8") == true){
			instanceprefabGameControllerLevel8 = Instantiate(prefabGameControllerLevel8, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel8.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel8.position = controllerPosition;

			thisIsLevel = 8;
			rewardType = 2;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level9") == true){
			instanceprefabGameControllerLevel9 = Instantiate(prefabGameControllerLevel9, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel9.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel9.position = controllerPosition;

			thisIsLevel = 9;
			rewardType = 2;
		}
		// Levels 10 to 14 use rewardType 3.
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level10") == true){
			instanceprefabGameControllerLevel10 = Instantiate(prefabGameControllerLevel10, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel10.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel10.position = controllerPosition;

			thisIsLevel = 10;
			rewardType = 3;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level11") == true){
			instanceprefabGameControllerLevel11 = Instantiate(prefabGameControllerLevel11, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel11.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel11.position = controllerPosition;

			thisIsLevel = 11;
			rewardType = 3;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level12") == true){
			instanceprefabGameControllerLevel12 = Instantiate(prefabGameControllerLevel12, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel12.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel12.position = controllerPosition;

			thisIsLevel = 12;
			rewardType = 3;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level13") == true){
			instanceprefabGameControllerLevel13 = Instantiate(prefabGameControllerLevel13, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel13.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel13.position = controllerPosition;

			thisIsLevel = 13;
			rewardType = 3;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level14") == true){
			instanceprefabGameControllerLevel14 = Instantiate(prefabGameControllerLevel14, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel14.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel14.position = controllerPosition;

			thisIsLevel = 14;
			rewardType = 3;
		}
		// Levels 15 to 17 use rewardType 4.
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level15") == true){
			instanceprefabGameControllerLevel15 = Instantiate(prefabGameControllerLevel15, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel15.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel15.position = controllerPosition;

			thisIsLevel = 15;
			rewardType = 4;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level16") == true){
			instanceprefabGameControllerLevel16 = Instantiate(prefabGameControllerLevel16, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel16.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel16.position = controllerPosition;

			thisIsLevel = 16;
			rewardType = 4;
		}
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level17") == true){
			instanceprefabGameControllerLevel17 = Instantiate(prefabGameControllerLevel17, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel17.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel17.position = controllerPosition;

			thisIsLevel = 17;
			rewardType = 4;
		}
		// Level 18 alone uses rewardType 5.
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level18") == true){
			instanceprefabGameControllerLevel18 = Instantiate(prefabGameControllerLevel18, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel18.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel18.position = controllerPosition;

			thisIsLevel = 18;
			rewardType = 5;
		}
		// Level 19 alone uses rewardType 6. InitiateCongratulationMenu handles 6 differently from
		// the other values.
		if(PlayerPrefs.GetString("WhatLevelToLoad").Equals("Level19") == true){
			instanceprefabGameControllerLevel19 = Instantiate(prefabGameControllerLevel19, vector, Quaternion.identity);
			var controllerPosition = instanceprefabGameControllerLevel19.position;
			controllerPosition.z = -3;
			instanceprefabGameControllerLevel19.position = controllerPosition;

			thisIsLevel = 19;
			rewardType = 6;
		}

		// The three HUD buttons sit in a row at viewport height 0.85 (x 0.19, 0.43 and 0.55) with
		// z -4, so they are placed in front of the controller at -3.
		vector = new Vector2(0.19f,0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceupgradeFoodButton = Instantiate(upgradeFoodButton, vector, Quaternion.identity);
		var foodButtonPosition = InstanceupgradeFoodButton.position;
		foodButtonPosition.z = -4;
		InstanceupgradeFoodButton.position = foodButtonPosition;

		vector = new Vector2(0.43f,0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceupgradeWepButton = Instantiate(upgradeWepButton,vector, Quaternion.identity);
		var wepButtonPosition = InstanceupgradeWepButton.position;
		wepButtonPosition.z = -4;
		InstanceupgradeWepButton.position = wepButtonPosition;

		vector = new Vector2(0.55f,0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstancepirayaButton = Instantiate(pirayaButton, vector, Quaternion.identity);
		var pirayaButtonPosition = InstancepirayaButton.position;
		pirayaButtonPosition.z = -4;
		InstancepirayaButton.position = pirayaButtonPosition;

		// The same prefab is placed twice, once just below the view (y -0.2) and once just above
		// it (y 1.2). instanceBottom keeps only the second instance.
		vector = new Vector2(0.5f, -0.2f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceBottom = (Instantiate(prefabBottom,vector, Quaternion.identity));

		vector = new Vector2(0.5f, 1.2f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceBottom = (Instantiate(prefabBottom,vector, Quaternion.identity));

		vector = new Vector2(0.5f,0.5f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		// The water loop is centred in view and then pushed to z 15.
		InstancewaterSoundLoop = (Instantiate(waterSoundLoop, vector, Quaternion.identity));
		var waterSoundPosition = InstancewaterSoundLoop.position;
		waterSoundPosition.z = 15;
		InstancewaterSoundLoop.position = waterSoundPosition;

		vector = new Vector2(0.5f,0.7f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		// The food grid is the click target for the FoodGrid branch in Update. It is placed at
		// viewport (0.5, 0.7) with z 4.
		instanceFoodGrid = (Instantiate(prefabFoodGrid,vector, Quaternion.identity));
		var foodGridPosition = instanceFoodGrid.position;
		foodGridPosition.z = 4;
		instanceFoodGrid.position = foodGridPosition;

		vector = new Vector2(0.1f, 0.17f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		// The chest sits at viewport (0.1, 0.17). Coin pickups later spawn prefabChestHit at this
		// same viewport point.
		instanceKiste = (Instantiate(prefabKiste,vector, Quaternion.identity));
		var kistePosition = instanceKiste.position;
		kistePosition.z = 9;
		instanceKiste.position = kistePosition;





		spawnPets();

		// Must run after the buttons above are instantiated, because it changes their components
		// and sprites.
		CheckForUpgrades();
	}
	
	// Update is called once per frame
	 public virtual void Update (){

		// Runs only once the victory or game-over code has set the counter to 1. Starting from 1
		// and stopping at 10 gives a delay of about 9 seconds.
		if( counterForBackingToMenu >= 1){
			counterForBackingToMenu += Time.deltaTime;
			if( counterForBackingToMenu >= 10){ 
				Application.LoadLevel("MainMenu");
			}
		}

		// Game over needs no fish left and less than 100 gold, which is the price of a new fish.
		// The latch is set before spawning so later frames skip this block.
		if(fishCount <= 0 && GoldScore.playersGold < 100 && !spawnedGameoverMenu == true){
			spawnedGameoverMenu = true;
			IntstantiateGameOverMenu ();

		}

		// The ad timers run only while no fishtankpro key is stored.
		if (!PlayerPrefs.HasKey ("fishtankpro")) {
			ADSpawnCounter += Time.deltaTime;
			ADdeleteCounter += Time.deltaTime;
			// A banner is created every 30 seconds at whatever the vector field last held. Both
			// counters restart, so the delete timer is measured from this spawn.
			if (ADSpawnCounter >= 30) {
				ADSpawnCounter = 0;				
				ADdeleteCounter = 0;
				adbannerInstance = Instantiate(adbanner, vector, Quaternion.identity);
			}

			// Removes the banner 15 seconds after it appears. Until the next spawn this check
			// repeats every frame, but a destroyed object tests false, so Destroy is not called
			// again.
			if (ADdeleteCounter >= 15) {
				if (adbannerInstance) {
					Destroy (adbannerInstance.gameObject);
				}
			}
		}

		// A left click casts a ray from the camera through the cursor. Only objects with colliders
		// can be hit, and the tag of the first hit picks exactly one branch below.
		if (Input.GetMouseButtonDown(0)) {
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit)) {
				// Spawning a basic fish costs 100 gold. When the player has less, the click
				// matches no branch and does nothing.
				if(hit.transform.tag == "SpawnNoobFishButton" && GoldScore.playersGold >= 100){

					AudioSource.PlayClipAtPoint(onUpgradeClickSound,hit.transform.position);

					GoldScore.playersGold -= 100;
					// x is the centre of the view and the height is random between 0.55 and 0.75
					// of the viewport.
					vector = new Vector2(0.5f,Random.Range(0.55f,0.75f));
					vector = Camera.main.ViewportToWorldPoint(vector);
					AudioSource.PlayClipAtPoint(spawnFishSplashSound, vector);
					instanceNoobFish = Instantiate(prefabNoobFish, vector, Quaternion.identity);
				}

				else if(hit.transform.tag == "UpgradeFoodButton" && foodLevel == 1 && GoldScore.playersGold >= 300){

					AudioSource.PlayClipAtPoint(onUpgradeClickSound,hit.transform.position);
						
					// First food upgrade (300 gold, level 1 to 2). When Foodlvl3 is stored, the
					// button shows its next offer and keeps its collider so it can be bought
					// again. Otherwise the collider is removed, which ends food upgrades for this
					// level.
					if(PlayerPrefs.HasKey("Foodlvl3")){
						InstanceupgradeFoodButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = FoodUpgAvaiableSprite2;
					}else{
						Destroy(InstanceupgradeFoodButton.gameObject.GetComponent(typeof(BoxCollider)));
						InstanceupgradeFoodButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = FoodUpgedSprite;
					}
					GoldScore.playersGold -= 300;
					foodLevel = 2;
				}
				else if(hit.transform.tag == "UpgradeFoodButton" && foodLevel == 2 && GoldScore.playersGold >= 400){

					AudioSource.PlayClipAtPoint(onUpgradeClickSound,hit.transform.position);
					// Second food upgrade (400 gold, level 2 to 3). It removes the collider so the
					// button can no longer be hit.
					Destroy(InstanceupgradeFoodButton.gameObject.GetComponent(typeof(BoxCollider)));
					InstanceupgradeFoodButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = FoodUpgedSprite2;
					GoldScore.playersGold -= 400;
					foodLevel = 3;
				}

				else if(hit.transform.tag == "UpgradeWepButton1" && wepLvl == 1 && GoldScore.playersGold >= 1000){

					// First weapon upgrade costs 1000 gold and raises the level to 2. The collider
					// stays, so the same button can later be bought at level 2.
					AudioSource.PlayClipAtPoint(onUpgradeClickSound,hit.transform.position);
					InstanceupgradeWepButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = WepUpgAvaiableSprite2;
					GoldScore.playersGold -= 1000;
					wepLvl = 2;
					dmg = 2;
				}
				else if(hit.transform.tag == "UpgradeWepButton1" && wepLvl == 2 && GoldScore.playersGold >= 10000){

					AudioSource.PlayClipAtPoint(onUpgradeClickSound,hit.transform.position);
					// Second weapon upgrade costs 10000 gold, sets level 3 and removes the
					// collider.
					Destroy(InstanceupgradeWepButton.gameObject.GetComponent(typeof(BoxCollider)));
					InstanceupgradeWepButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = WepUpgdASprite;
					GoldScore.playersGold -= 10000;
					wepLvl = 3;
					dmg = 3;
				}

				else if(hit.transform.tag == "PirayaButton" && GoldScore.playersGold >= 1400 ){

					// This button has no level check, so each 1400-gold click adds another
					// piranha.
					AudioSource.PlayClipAtPoint(onUpgradeClickSound,hit.transform.position);
					GoldScore.playersGold -= 1400;
					// SpawnPiraya assigns instancePiraya, which the splash line below reads, so
					// this call has to come first.
					SpawnPiraya();
					// The splash plays where the piranha has just been put.
					AudioSource.PlayClipAtPoint(spawnFishSplashSound, instancePiraya.position);
				}

				else if(hit.transform.tag == "FoodGrid"){

					// The drop point takes x and y from the ray's origin instead of the hit point.
					vector = new Vector2(ray.origin.x, ray.origin.y );
					AudioSource.PlayClipAtPoint(spawnFoodSound, vector);
					// foodLevel picks the prefab: 1 for basic food, 2 and 3 for the upgraded
					// prefabs.
					if(foodLevel == 1){
						instanceFood = Instantiate(prefabFood, vector, Quaternion.identity);
					} else if (foodLevel == 2){
						instanceFood = Instantiate(prefabFoodlvl2, vector, Quaternion.identity);
					} else if (foodLevel == 3){
						instanceFood = Instantiate(prefabFoodlvl3, vector, Quaternion.identity);
					}
					// Food is brought to z 0, in front of the grid at z 4.
					var foodPosition = instanceFood.position;
					foodPosition.z = 0;
					instanceFood.position = foodPosition;


						
				}
				else if(hit.transform.tag == "hideLvL5fish"){
					// Destroys the parent of the clicked object and sets the time scale back to 1
					// (normal speed).
					Destroy(hit.transform.parent.gameObject);
					Time.timeScale = 1f;
				}
				else if(hit.transform.tag == "diamond"){
					// Each pickup branch follows the same steps: play the sound, show the effect
					// at the item, flash prefabChestHit at the chest, destroy the item and add its
					// value. A diamond is worth 500.
					AudioSource.PlayClipAtPoint(coinPickUpSound,hit.transform.position);
					vector2 = new Vector2(hit.transform.position.x, hit.transform.position.y);
					Instantiate(coinEffect, vector2, Quaternion.identity );

					// Viewport (0.1, 0.17) is where Start placed the chest, so the chest-hit
					// effect appears on it.
					vector = new Vector2(0.1f, 0.17f);
					vector = Camera.main.ViewportToWorldPoint(vector);
					Instantiate(prefabChestHit, vector, Quaternion.identity );
					Destroy(hit.transform.gameObject);
					GoldScore.playersGold += 500;

				}
				else if(hit.transform.tag == "Platinacoin"){
					// A platinum coin is worth 250 gold.
					AudioSource.PlayClipAtPoint(coinPickUpSound,hit.transform.position);
					vector2 = new Vector2(hit.transform.position.x, hit.transform.position.y);
					Instantiate(coinEffect, vector2, Quaternion.identity );
					 
					vector = new Vector2(0.1f, 0.17f);
					vector = Camera.main.ViewportToWorldPoint(vector);
					Instantiate(prefabChestHit, vector, Quaternion.identity );
					Destroy(hit.transform.gameObject);
					GoldScore.playersGold += 250;

				}
				else if(hit.transform.tag == "SilverCoin"){
					// A silver coin is worth 50 gold.
					AudioSource.PlayClipAtPoint(coinPickUpSound,hit.transform.position);
					vector2 = new Vector2(hit.transform.position.x, hit.transform.position.y);
					Instantiate(coinEffect, vector2, Quaternion.identity );

					vector = new Vector2(0.1f, 0.17f);
					vector = Camera.main.ViewportToWorldPoint(vector);
					Instantiate(prefabChestHit, vector, Quaternion.identity );
					Destroy(hit.transform.gameObject);
					GoldScore.playersGold += 50;

				}
				else if(hit.transform.tag == "GoldCoin"){
					// A gold coin is worth 100 gold.
					AudioSource.PlayClipAtPoint(coinPickUpSound,hit.transform.position);
					vector2 = new Vector2(hit.transform.position.x, hit.transform.position.y);
					Instantiate(coinEffect, vector2, Quaternion.identity );

					vector = new Vector2(0.1f, 0.17f);
					vector = Camera.main.ViewportToWorldPoint(vector);
					Instantiate(prefabChestHit, vector, Quaternion.identity );
					Destroy(hit.transform.gameObject);
					GoldScore.playersGold += 100;

				}
				else if(hit.transform.tag == "Goldbar"){
					// A gold bar is worth 1000 gold, the largest pickup here.
					AudioSource.PlayClipAtPoint(coinPickUpSound,hit.transform.position);
					vector2 = new Vector2(hit.transform.position.x, hit.transform.position.y);
					Instantiate(coinEffect, vector2, Quaternion.identity );

					vector = new Vector2(0.1f, 0.17f);
					vector = Camera.main.ViewportToWorldPoint(vector);
					Instantiate(prefabChestHit, vector, Quaternion.identity );
					Destroy(hit.transform.gameObject);
					GoldScore.playersGold += 1000;

				}
				else if(hit.transform.tag == "sharkHit"){
					// Enemy hits are handled on the clicked collider's parent. The weapon level
					// picks the effect prefab, the sound and the damage message. Shark hit effects
					// go to z -8.3.
					vector = new Vector2(ray.origin.x, ray.origin.y );
					if(wepLvl == 1){
						AudioSource.PlayClipAtPoint(enemyhitlvl1sound, hit.transform.position);
						instancesharkHit = Instantiate(sharkHitprefab, vector, Quaternion.identity);
						var hitPosition = instancesharkHit.transform.position;
						hitPosition.z = -8.3f;
						instancesharkHit.transform.position = hitPosition;
						// SendMessage calls the named method on the parent's components. With the
						// default options, Unity logs an error if no component has that method.
						hit.transform.parent.SendMessage("decreaseHealthBy1");
					}
					if(wepLvl == 2){
						AudioSource.PlayClipAtPoint(enemyhitlvl2sound, hit.transform.position);
						instancesharkHit = Instantiate(sharkHitprefabLvL2, vector, Quaternion.identity);
						var hitPosition = instancesharkHit.transform.position;
						hitPosition.z = -8.3f;
						instancesharkHit.transform.position = hitPosition;
						hit.transform.parent.SendMessage("decreaseHealthBy2");
					}
					if(wepLvl == 3){
						// Level 3 plays the level 2 hit sound but uses its own effect prefab and
						// message.
						AudioSource.PlayClipAtPoint(enemyhitlvl2sound, hit.transform.position);
						instancesharkHit = Instantiate(sharkHitprefabLvL3, vector, Quaternion.identity);
						var hitPosition = instancesharkHit.transform.position;
						hitPosition.z = -8.3f;
						instancesharkHit.transform.position = hitPosition;
						hit.transform.parent.SendMessage("decreaseHealthBy3");
					}
					

				}
				else if(hit.transform.tag == "Cannonball"){
					// Cannonballs go through the same three weapon levels as sharks, but the
					// effect is placed at z -6.
					vector = new Vector2(ray.origin.x, ray.origin.y );
					if(wepLvl == 1){
						AudioSource.PlayClipAtPoint(enemyhitlvl1sound, hit.transform.position);
						instancesharkHit = Instantiate(sharkHitprefab, vector, Quaternion.identity);
						var hitPosition = instancesharkHit.transform.position;
						hitPosition.z = -6;
						instancesharkHit.transform.position = hitPosition;
						hit.transform.parent.SendMessage("decreaseHealthBy1");
					}
					if(wepLvl == 2){
						AudioSource.PlayClipAtPoint(enemyhitlvl2sound, hit.transform.position);
						instancesharkHit = Instantiate(sharkHitprefabLvL2, vector, Quaternion.identity);
						var hitPosition = instancesharkHit.transform.position;
						hitPosition.z = -6;
						instancesharkHit.transform.position = hitPosition;
						hit.transform.parent.SendMessage("decreaseHealthBy2");
					}
					if(wepLvl == 3){
						AudioSource.PlayClipAtPoint(enemyhitlvl2sound, hit.transform.position);
						instancesharkHit = Instantiate(sharkHitprefabLvL3, vector, Quaternion.identity);
						var hitPosition = instancesharkHit.transform.position;
						hitPosition.z = -6;
						instancesharkHit.transform.position = hitPosition;
						hit.transform.parent.SendMessage("decreaseHealthBy3");
					}
					

				}
				else if(hit.transform.tag == "Rocket"){
					// Rockets are handled exactly like cannonballs, including z -6.
					vector = new Vector2(ray.origin.x, ray.origin.y );
					if(wepLvl == 1){
						AudioSource.PlayClipAtPoint(enemyhitlvl1sound, hit.transform.position);
						instancesharkHit = Instantiate(sharkHitprefab, vector, Quaternion.identity);
						var hitPosition = instancesharkHit.transform.position;
						hitPosition.z = -6;
						instancesharkHit.transform.position = hitPosition;
						hit.transform.parent.SendMessage("decreaseHealthBy1");
					}
					if(wepLvl == 2){
						AudioSource.PlayClipAtPoint(enemyhitlvl2sound, hit.transform.position);
						instancesharkHit = Instantiate(sharkHitprefabLvL2, vector, Quaternion.identity);
						var hitPosition = instancesharkHit.transform.position;
						hitPosition.z = -6;
						instancesharkHit.transform.position = hitPosition;
						hit.transform.parent.SendMessage("decreaseHealthBy2");
					}
					if(wepLvl == 3){
						AudioSource.PlayClipAtPoint(enemyhitlvl2sound, hit.transform.position);
						instancesharkHit = Instantiate(sharkHitprefabLvL3, vector, Quaternion.identity);
						var hitPosition = instancesharkHit.transform.position;
						hitPosition.z = -6;
						instancesharkHit.transform.position = hitPosition;
						hit.transform.parent.SendMessage("decreaseHealthBy3");
					}
				}
				else if(hit.transform.tag == "Perl"){
					// A pearl ends the level. It is destroyed, gems are awarded, progress may
					// advance and the victory sequence starts.
					Destroy(hit.transform.gameObject);
					Debug.Log(PlayerPrefs.GetInt("CurrentLevel"));
					var currentLevel = PlayerPrefs.GetInt("CurrentLevel");
					var totalGems = PlayerPrefs.GetInt("TotalGems");
					// Adds rewardType gems each time a pearl is collected. For example, finishing
					// Level12 adds 3.
					PlayerPrefs.SetInt("TotalGems", totalGems + rewardType );
					// Progress advances only when the level being played is the furthest one
					// reached. With CurrentLevel 4, finishing Level4 saves 5, while replaying
					// Level2 leaves it at 4.
					if(currentLevel == thisIsLevel)
						gameMananger.saveLevelProgress(currentLevel+1);
					
					// Writes the gem and progress changes to disk before the victory coroutine
					// starts.
					PlayerPrefs.Save();
					// Also sets counterForBackingToMenu, so the return to the main menu begins
					// here.
					StartCoroutine(InitiateCongratulationMenu ());
				}
			}
		}
	}

	   /// <summary>
	   /// Places each owned pet at its own viewport spot with z 0. Ownership is a stored int equal
	   /// to 1, checked separately for each pet.
	   /// </summary>
	   public void  spawnPets (){
		 // This local shadows the vector field, so Start's scratch value is left untouched. Its
		 // starting value is overwritten before any use.
		 Vector2 vector = new Vector2(0.5f,0.5f);
		if(PlayerPrefs.GetInt("Fatherfish") == 1){
			vector = new Vector2(0.34f,0.5f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceFatherfishPrefab = Instantiate(FatherfishPrefab, vector, Quaternion.identity);
			var petPosition = InstanceFatherfishPrefab.position;
			petPosition.z = 0;
			InstanceFatherfishPrefab.position = petPosition;
		}
		if(PlayerPrefs.GetInt("ArmorTurtle") == 1){
			vector = new Vector2(0.01f,0.8f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceArmorturtlePrefab = Instantiate(ArmorturtlePrefab, vector, Quaternion.identity);
			var petPosition = InstanceArmorturtlePrefab.position;
			petPosition.z = 0;
			InstanceArmorturtlePrefab.position = petPosition;
		}
		
		if(PlayerPrefs.GetInt("Twinhorses") == 1){
			vector = new Vector2(0.6f,0.32f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceTwinhorse1Prefab = Instantiate(Twinhorse1Prefab, vector, Quaternion.identity);
			var horse1Position = InstanceTwinhorse1Prefab.position;
			horse1Position.z = 0;
			InstanceTwinhorse1Prefab.position = horse1Position;

			vector = new Vector2(0.7f,0.32f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceTwinhorse2Prefab = Instantiate(Twinhorse2Prefab, vector, Quaternion.identity);
			var horse2Position = InstanceTwinhorse2Prefab.position;
			horse2Position.z = 0;
			InstanceTwinhorse2Prefab.position = horse2Position;
		}
		if(PlayerPrefs.GetInt("Diamondfish") == 1){
			vector = new Vector2(0.9f,0.6f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceDiamondfishPrefab = Instantiate(DiamondfishPrefab, vector, Quaternion.identity);
			var petPosition = InstanceDiamondfishPrefab.position;
			petPosition.z = 0;
			InstanceDiamondfishPrefab.position = petPosition;
		}

		// The first boat is placed only when no BoatLvl2 key is stored. A stored key with any
		// value, even 0, hides it.
		if(PlayerPrefs.GetInt("Boat") == 1 && !PlayerPrefs.HasKey("BoatLvl2")){
			vector = new Vector2(0.01f,1.004f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceboatPrefab = Instantiate(boatPrefab, vector, Quaternion.identity);
			var petPosition = InstanceboatPrefab.position;
			petPosition.z = 0;
			InstanceboatPrefab.position = petPosition;
		}
		// BoatLvl3 is checked on its own. With both BoatLvl2 and BoatLvl3 set to 1, both of those
		// boats are placed at the same spot.
		if(PlayerPrefs.GetInt("BoatLvl2") == 1){
			Debug.Log("SS");
			vector = new Vector2(0.01f,1.004f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			Instanceboatlvl2Prefab = Instantiate(boatlvl2Prefab, vector, Quaternion.identity);
			var petPosition = Instanceboatlvl2Prefab.position;
			petPosition.z = 0;
			Instanceboatlvl2Prefab.position = petPosition;
		}
		if(PlayerPrefs.GetInt("BoatLvl3") == 1){
			Debug.Log("SS");
			vector = new Vector2(0.01f,1.004f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			Instanceboatlvl3Prefab = Instantiate(boatlvl3Prefab, vector, Quaternion.identity);
			var petPosition = Instanceboatlvl3Prefab.position;
			petPosition.z = 0;
			Instanceboatlvl3Prefab.position = petPosition;
		}




		if(PlayerPrefs.GetInt("Eel") == 1){
			vector = new Vector2(0.7f,0.4f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceeelPrefab = Instantiate(eelPrefab, vector, Quaternion.identity);
			var petPosition = InstanceeelPrefab.position;
			petPosition.z = 0;
			InstanceeelPrefab.position = petPosition;
		}

		// The single crab needs Crab set to 1 and no Twincrabs key. A Twincrabs key stored as 0
		// hides this crab and also fails the twin check below, so no crab appears.
		if(PlayerPrefs.GetInt("Crab") == 1 && !PlayerPrefs.HasKey("Twincrabs")){
			vector = new Vector2(0.2f,0.1f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstancecrabPrefab = Instantiate(crabPrefab, vector, Quaternion.identity);
			var petPosition = InstancecrabPrefab.position;
			petPosition.z = 0;
			InstancecrabPrefab.position = petPosition;
		}
		// Twin crabs reuse crabPrefab for the first crab, at x 0.1 instead of 0.2, and add
		// crab2Prefab at x 0.45.
		if(PlayerPrefs.GetInt("Twincrabs") == 1){
			vector = new Vector2(0.1f,0.1f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstancecrabPrefab = Instantiate(crabPrefab, vector, Quaternion.identity);
			var crab1Position = InstancecrabPrefab.position;
			crab1Position.z = 0;
			InstancecrabPrefab.position = crab1Position;

			vector = new Vector2(0.45f,0.1f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			Instancecrab2Prefab = Instantiate(crab2Prefab, vector, Quaternion.identity);
			var crab2Position = Instancecrab2Prefab.position;
			crab2Position.z = 0;
			Instancecrab2Prefab.position = crab2Position;
		}

		if(PlayerPrefs.GetInt("Turtle") == 1){
			vector = new Vector2(0.1f,0.67f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceturtlePrefab = Instantiate(turtlePrefab, vector, Quaternion.identity);
			var petPosition = InstanceturtlePrefab.position;
			petPosition.z = 0;
			InstanceturtlePrefab.position = petPosition;
		
		}

		if(PlayerPrefs.GetInt("Seahorse") == 1){
			vector = new Vector2(0.2f,0.8f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceSeahorsePrefab = Instantiate(SeahorsePrefab, vector, Quaternion.identity);
			var petPosition = InstanceSeahorsePrefab.position;
			petPosition.z = 0;
			InstanceSeahorsePrefab.position = petPosition;
		}
		if(PlayerPrefs.GetInt("Motherfish") == 1){
			vector = new Vector2(0.94f,0.5f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceMotherFishPrefab = Instantiate(MotherFishPrefab, vector, Quaternion.identity);
			var petPosition = InstanceMotherFishPrefab.position;
			petPosition.z = 0;
			InstanceMotherFishPrefab.position = petPosition;
		}
	
		if(PlayerPrefs.GetInt("Goldfish") == 1 ){
			vector = new Vector2(0.7f,0.21f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstancegoldFishPrefab = Instantiate(goldFishPrefab, vector, Quaternion.identity);
			var petPosition = InstancegoldFishPrefab.position;
			petPosition.z = 0;
			InstancegoldFishPrefab.position = petPosition;
		}

		if(PlayerPrefs.GetInt("Angelfish") == 1 ){
			vector = new Vector2(0.02f,0.9f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceAngelFishPrefab = Instantiate(AngelFishPrefab, vector, Quaternion.identity);
			var petPosition = InstanceAngelFishPrefab.position;
			petPosition.z = 0;
			InstanceAngelFishPrefab.position = petPosition;
		}
	}


	 /// <summary>
	 /// Places a piranha at viewport (0.5, 0.7), brings it to z 0, and stores it in instancePiraya
	 /// for the caller's splash sound.
	 /// </summary>
	 public void SpawnPiraya (){
		Vector2 vector = new Vector2(0.5f,0.7f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instancePiraya = (Instantiate(PirayaPrefab,vector, Quaternion.identity));
		var pirayaPosition = instancePiraya.position;
		pirayaPosition.z = 0;
		instancePiraya.position = pirayaPosition;
	}

	 /// <summary>
	 /// Unlocks each HUD button whose key is stored, whatever its value. It adds a BoxCollider so
	 /// the click raycast can hit the button and swaps in the available sprite. Without the key,
	 /// the button keeps the state its prefab had.
	 /// </summary>
	 public void CheckForUpgrades (){
		if(PlayerPrefs.HasKey("Piraya")){
			InstancepirayaButton.gameObject.AddComponent(typeof(BoxCollider));
			InstancepirayaButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = pirayaAvaiableSprite;
		}
		if(PlayerPrefs.HasKey("Weplvl2")){
			InstanceupgradeWepButton.gameObject.AddComponent(typeof(BoxCollider));
			InstanceupgradeWepButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = WepUpgAvaiableSprite;
		}
		if(PlayerPrefs.HasKey("Foodlvl2")){
			InstanceupgradeFoodButton.gameObject.AddComponent(typeof(BoxCollider));
			InstanceupgradeFoodButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = FoodUpgAvaiableSprite;
		}
	}

	 public void IntstantiateGameOverMenu (){
		// Starts the return-to-menu timer in Update, which loads MainMenu about 9 seconds later.
		counterForBackingToMenu = 1;
		// A Vector3 built from two values has z 0. The result of ViewportToWorldPoint keeps a z,
		// which is then overridden to -8.6 for both the screen and the menu.
		var position = new Vector3(0.5f,0.65f);
		position = Camera.main.ViewportToWorldPoint(position); 
		 InstancegameoverScreen = Instantiate(gameoverScreen, position, Quaternion.identity);
		var screenPosition = InstancegameoverScreen.position;
		screenPosition.z = -8.6f;
		InstancegameoverScreen.position = screenPosition;
		var position2 = new Vector3(0.23f,0.2f);
		position2 = Camera.main.ViewportToWorldPoint(position2); 
		InstancevictorygameOverMenu = Instantiate(gameOverMenu, position2, Quaternion.identity);
		var menuPosition = InstancevictorygameOverMenu.position;
		menuPosition.z = -8.6f;
		InstancevictorygameOverMenu.position = menuPosition;
	}

    
     /// <summary>
     /// Coroutine for a won level. It shows the reward screen and plays the victory sound, then
     /// shows the menu after one second unless rewardType is 6. After that it bursts fireworks at
     /// random spots on screen.
     /// </summary>
     public virtual IEnumerator InitiateCongratulationMenu (){
		
		// Starting the timer here means Update loads MainMenu about 9 seconds later, before all 60
		// bursts (about 18 seconds, plus the 1-second wait) have finished.
		counterForBackingToMenu = 1;
		Vector2 vector = new Vector2(0.5f,0.5f);
		vector = 	Camera.main.ViewportToWorldPoint(vector);
		// rewardType 1 to 6 picks one of six screens. With any other value no screen is created
		// here, and InstancevictoryScreen keeps its earlier value.
		if (rewardType == 1)
			InstancevictoryScreen = Instantiate(victoryScreen, vector, Quaternion.identity);
		if (rewardType == 2)
			InstancevictoryScreen = Instantiate(victoryScreen2, vector, Quaternion.identity);
		if (rewardType == 3)
			InstancevictoryScreen = Instantiate(victoryScreen3, vector, Quaternion.identity);
		if (rewardType == 4)
			InstancevictoryScreen = Instantiate(victoryScreen4, vector, Quaternion.identity);
		if (rewardType == 5)
			InstancevictoryScreen = Instantiate(victoryScreen5, vector, Quaternion.identity);
		if (rewardType == 6)
			InstancevictoryScreen = Instantiate(victoryScreen6, vector, Quaternion.identity);

		// The chosen screen goes to z -8.1, behind the victory menu at -8.2.
		var screenPosition = InstancevictoryScreen.position;
		screenPosition.z = -8.1f;
		InstancevictoryScreen.position = screenPosition;

		AudioSource.PlayClipAtPoint(victorySound, vector);

		// Level 19 (rewardType 6) skips both the one-second wait and the victory menu, and goes
		// straight to fireworks.
		if (rewardType != 6) {
			yield return new WaitForSeconds(1);
			vector = new Vector2(0.24f, 0.15f);
			vector = Camera.main.ViewportToWorldPoint (vector);
			InstancevictoryMenu = Instantiate (victoryMenu, vector, Quaternion.identity);
			var menuPosition = InstancevictoryMenu.position;
			menuPosition.z = -8.2f;
			InstancevictoryMenu.position = menuPosition;
		}
		// 60 bursts spaced 0.3 seconds apart take about 18 seconds. Each burst is at a random
		// viewport point between 0 and 1 on both axes.
		for (int i = 0; i < 60; i++) {
			yield return new WaitForSeconds(0.3f);
			vector = new Vector2(Random.Range(0f,1f), Random.Range(0f,1f));
			vector = Camera.main.ViewportToWorldPoint(vector);
			// The sound plays at this object's position, not at the burst's position.
			AudioSource.PlayClipAtPoint(fireWorkSound, transform.position);
			InstancevictoryFireWork = Instantiate(victoryFireWork, vector, Quaternion.identity);
		}
	}
}
