using UnityEngine;

[System.Serializable]
public class SpawnMenuControllerLevel14 : MonoBehaviour {
	public AudioClip onUpgradeClickSound;
    public Transform dangerLoopSound;
  
	public AudioClip  perlAppearSound;
	
	private Transform instancedangerLoopSound;
	
	  
	public AudioClip SpawnEnemySound;
    public Sprite clammisButtonLvl2;
     public Sprite clammisButtonLvl3;
	//The animator for the background that controls the shaking of the background when a boss is about to appear
	public Animator animationBG;
    public Transform DangerText;
	
	private Transform instanceDangerText;
	
	//The noobifsh button to the left
	public Transform noobifshButton;
	//The instance of the noobifsh button to the left
	private Transform InstancenoobifshButton;
	public Transform clammisButton;
	private Transform InstanceclammisButton;
	
	public Transform prefabBG;
	public Transform instanceBG;
	
	public Transform prefabClammis;
	public Transform instanceClammis;
	
	public Sprite clammislvl2;
	public Sprite clammislvl3;
    //Price tag transforms and instances of the upgrade to evolve the player
	public Transform clammisPriceTag1;
	private Transform InstanceclammisPriceTag1;
	
	public Transform clammisPriceTag2;
	private Transform InstanceclammisPriceTag2;
	
	public Transform clammisPriceTag3;
	private Transform InstanceclammisPriceTag3;
	
 
	
	public Transform perlPrefab;
	
	private Transform InstancePerlPrefab;
	
	
	
	//The light appears when level 3 is reached above the end of the level spawning in the middle
	public Transform endOflevelLightprefab;
	private Transform instanceendOflevelLight;
	
    //The scenelevel for the clam upgrade
	public int sceneLevel;
	
	//The goldamount the player has to pay to level up is defined here
	public int goldScoreLimit;
	public int goldScoreLimitLvl2;
	public int goldScoreLimitLvl3;
	
	
	
	
	
	
	//Bubbles variables and spawn 
	public Transform prefabBubbles;
	public float randomBubbleTimer;
	
	//Different bomber shark variables and their spawncounter when they are allowed to spawn
	public Transform BomberShark;
	
	public Transform BomberShark2;
	
	public Transform BomberShark3;
	
	public int sharkType;
	
	public Transform instanceBomberShark;
	
	public float RandomBomberSharkSpawnCounter;
	public float RandomBomberSharkSpawnTime;
	public float minBomberSharkSpawn;
	public float maxBomberSharkSpawn;
	
	public float randomXBomberSharkSpawn;
	public float randomYBomberSharkSpawn;
	public float MinRandomXBomberSharkSpawn;
	public float MaxRandomXBomberSharkSpawn;
	
	public float MinRandomYBomberSharkSpawn;
	public float MaxRandomYBomberSharkSpawn;
	
	//The squid enemy type and spawncounter when they are allowed to spawn
	public Transform prefabEvilSquid;
	
	public Transform instanceprefabEvilSquid;
	
	public int SquidType;
	
	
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
	
	//The tigershark different spawns and counters which start the spawn of the  tigershark and danger alert
	public Transform prefabTigerShark;
	public Transform prefabTigerShark2;
	public Transform prefabTigerShark3;
	
	public int sharkTypeT;
	
	public Transform instanceTigerShark;
	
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
	
	//The boss fish spawn 
	public Transform prefabSpawnFish;
	
	//we need a point for the object to spawn (vector2) and a ray and raycasthit to detect clicks
	public Vector2 vector;
    private Ray ray;
    private RaycastHit hit;

	

    // Use this for initialization
    public void Start () {
		//set the clam level to 0
		sceneLevel = 0;
		// The bubble timer starts at 0, so the first bubbles appear 10 seconds in.
		randomBubbleTimer = 0;
		
		//set the fish count to 0
		SpawnTheMenu.fishCount = 0;
		
		

		
		//The vector 2 is used to set the position of where the assets will load when loading the menus also the assets needs to be positioned with xyz
		vector = new Vector3(0.5f,0.5f);
		
		//The vector 2 needs to be transformed as a worldpoint
		vector = Camera.main.ViewportToWorldPoint(vector);
		//The asset is instanciated to the position set by the vector
		instanceBG = Instantiate (prefabBG, vector, Quaternion.identity)as Transform;
		// The background is pushed 10 units along z so it sits behind the buttons at -8 and the
		// clam at 6.
		instanceBG.transform.Translate(0,0,10);
		//The animator for the background is set here
		animationBG = instanceBG.GetComponentInChildren(typeof(Animator)) as Animator;
		
		
		
		
		
		
		
		
		//positions for the menu buttons are set
		//position of the noobifish button on the left side when the player is reaching the first level where he can level up
		vector = new Vector3(0.07f,0.85f);
		
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstancenoobifshButton = Instantiate (noobifshButton, vector, Quaternion.identity)as Transform;
		//Z axis has to be set in its function
		Vector3 noobifshButtonPosition = InstancenoobifshButton.position;
		// ViewportToWorldPoint gives a z that depends on the camera. Each object's z is
		// overwritten right after it is instantiated so the layers stack as intended.
		noobifshButtonPosition.z = -8f;
		InstancenoobifshButton.position = noobifshButtonPosition;
		
		//position of the clam button to upgrade the player avatar
		vector = new Vector3(0.31f,0.85f);
		
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisButton = Instantiate (clammisButton, vector, Quaternion.identity)as Transform;
		//Z axis has to be set in its function
		Vector3 clammisButtonPosition = InstanceclammisButton.position;
		clammisButtonPosition.z = -8f;
		InstanceclammisButton.position = clammisButtonPosition;
		//position of the price tag above the clam button
		vector = new Vector3(0.31f,0.96f);
		
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisPriceTag1 = Instantiate (clammisPriceTag1, vector, Quaternion.identity)as Transform;
		//Z axis has to be set in its function
		Vector3 priceTagPosition = InstanceclammisPriceTag1.position;
		priceTagPosition.z = -8f;
		InstanceclammisPriceTag1.position = priceTagPosition;
		 
		
        
      
		
		
		
		//Random spawn counters for player level 1
		RandomBomberSharkSpawnTime = Random.Range(minBomberSharkSpawn, maxBomberSharkSpawn);
		
		RandomSquidSpawnTime = Random.Range(minSquidSpawn,maxSquidSpawn);
		
		RandomTigerSharkSpawnTime = Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);
		
		
		
		//position of the level 1 disc avatar
		vector = new Vector2(0.7f,0.1f);
		
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceClammis = Instantiate (prefabClammis, vector, Quaternion.identity)as Transform;
		Vector3 clammisPosition = instanceClammis.position;
		clammisPosition.z = 6;
		instanceClammis.position = clammisPosition;
		
    }
	
	
	
	
    // Update is called once per frame
    public void  Update (){
	
	
	
	// All four timers count seconds of scaled game time, so pausing through timeScale also pauses
	// spawns.
	RandomTigerSharkSpawnCounter += Time.deltaTime;
	RandomBomberSharkSpawnCounter += Time.deltaTime;
	RandomSquidSpawnCounter += Time.deltaTime;
	randomBubbleTimer += Time.deltaTime;
	
	
	
	
	//Danger Alert when the spawncounter for the specific enemy is near the end
	if (RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime - 3 || RandomBomberSharkSpawnCounter >= RandomBomberSharkSpawnTime - 3 || RandomSquidSpawnCounter >= RandomSquidSpawnTime - 3)
	{
		animationBG.SetInteger("Danger", 1);
		// The null checks keep the text and the loop sound to one instance each, even though this
		// block runs every frame while the warning holds.
		if (instanceDangerText == null)
		{
		vector = new Vector2(0.5f,0.3f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceDangerText = Instantiate (DangerText, vector, Quaternion.identity)as Transform;
		Vector3 dangerTextPosition = instanceDangerText.position;
		dangerTextPosition.z = -7;
		instanceDangerText.position = dangerTextPosition;

		
		
		}
		
		
		
		
		//Playing danger loop sound
		if (instancedangerLoopSound == null)
		{
		vector = new Vector2(0.5f,0.5f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instancedangerLoopSound = Instantiate (dangerLoopSound, vector, Quaternion.identity)as Transform;
		}
	}
	
	//Boss Fish spawning at the end seconds with that the entire spawncounter is on 0 and the levels are going to repeat depending on which level the player is
	if (RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime)
	{
	
		// Danger 0 stops the shake that the warning turned on.
		animationBG.SetInteger("Danger", 0);
	
		// The warning text and loop sound are removed whenever any enemy type spawns. Another
		// type's warning can then recreate them on the next frame.
		Destroy (instanceDangerText.gameObject);
		
		
		
		Destroy (instancedangerLoopSound.gameObject);
		
		
		
		spawnTigerShark();
		// The type goes up after the spawn, so spawnTigerShark sees the count before this wave.
		// From a start of 0, the first shark uses prefabTigerShark. Calls with counts 3 to 5 use
		// prefabTigerShark2, and 6 or more use prefabTigerShark3.
		sharkTypeT += 1;
		
		//changing spawning times for the second and third spawn
		if (sharkTypeT == 2)
		{
			// Random.Range with equal bounds returns that bound. After the second tiger shark
			// every gap is a fixed 70 seconds.
			minTigerSharkSpawn = 70;
			maxTigerSharkSpawn = 70;
		}
	
		RandomTigerSharkSpawnTime = Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);
		// The counter is set to 0 rather than reduced by the spawn time. Any overshoot from the
		// frame is dropped, so each gap runs slightly longer than drawn.
		RandomTigerSharkSpawnCounter = 0;
	}
	
	
	//Boss Fish spawning at the end seconds with that the entire spawncounter is on 0 and the levels are going to repeat depending on which level the player is
	if (RandomSquidSpawnCounter >= RandomSquidSpawnTime)
	{
	
	
		animationBG.SetInteger("Danger", 0);
	
		Destroy (instanceDangerText.gameObject);
		
		
		Destroy (instancedangerLoopSound.gameObject);
		
		
		
		spawnEvilSquid();
		// The squid count is also read before it is raised. With SquidType 0 no branch in
		// spawnEvilSquid matches, so that spawn creates no squid.
		SquidType += 1;
		
		//changing spawning times for the second and third spawn
		if (SquidType == 2)
		{
			// From the third squid wave on, squids come every 70 seconds.
			minSquidSpawn = 70;
			maxSquidSpawn = 70;
		}
		
		
		RandomSquidSpawnTime = Random.Range(minSquidSpawn, maxSquidSpawn);
		RandomSquidSpawnCounter = 0;
	}
	
		//Boss Fish spawning at the end seconds with that the entire spawncounter is on 0 and the levels are going to repeat depending on which level the player is
	if (RandomBomberSharkSpawnCounter >= RandomBomberSharkSpawnTime)
	{
	
	
		animationBG.SetInteger("Danger", 0);
	
		Destroy (instanceDangerText.gameObject);
		
		
		Destroy (instancedangerLoopSound.gameObject);
		
		
		
		spawnBomberShark();
		sharkType += 1;
		
		//changing spawning times for the second and third spawn
		if (sharkType == 2)
		{
			// From the third bomber wave on, bombers come every 70 seconds.
			minBomberSharkSpawn = 70;
			maxBomberSharkSpawn = 70;
		}
		
	
		RandomBomberSharkSpawnTime = Random.Range(minBomberSharkSpawn, maxBomberSharkSpawn);
		RandomBomberSharkSpawnCounter = 0;
	}
	
	
	//Random timer for bubbles
	if (randomBubbleTimer >= 10)
	{
	
	
	
	
		randomBubbleTimer = 0;
	
	 
	   // The bubble spot is written to the shared vector field before spawnRandomBubbles reads it.
	   // Swapping these two steps would place the bubbles at the last spot used elsewhere. X stays
	   // in 0.2 to 0.8 and y in 0.15 to 0.25 of the viewport.
	   var randomBubbleX =   Random.Range(0.2f, 0.8f);
	   var randomBubbleY =  Random.Range(0.15f, 0.25f);
	  vector = new Vector2(randomBubbleX,randomBubbleY);
		
		vector = Camera.main.ViewportToWorldPoint(vector);
	
		//Random Bubbles are spawned
		spawnRandomBubbles();
	
	}
	
	
	
	
	//When Clicks
	if(Input.GetMouseButtonDown(0))
	{
		
		//ray to the end of the world
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		//if we hit anything the hit will be stored in (hit)
		if(Physics.Raycast(ray, out hit))
		{
		
			//when clicking on the clam for the player avatar to level up
			if(hit.transform.tag == "UpgradeClam")
			{
				
				// The level is logged before the gold check, so every click on the clam is logged,
				// even one that cannot be paid for.
				Debug.Log(sceneLevel);
				//check if the player has enough gold score to level up for that the players gold score is higher than the gold score which is needed to level up
				if (GoldScore.playersGold >= goldScoreLimit)
				{
					//If the player level up the level gets increased by 1
					sceneLevel = sceneLevel + 1;
					
					
					
					//The goldscore going down by the amount which is needed to level up
					GoldScore.playersGold -= goldScoreLimit;
					
					//for each level there are different upgrades defined where the clam button the player and pricetag changes
					if (sceneLevel == 1)
					{
						
						InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammisButtonLvl2;
						// The price is swapped right after paying, so the next click is checked
						// against goldScoreLimitLvl2.
						goldScoreLimit = goldScoreLimitLvl2;
					//The pricetag for the first clam is getting destroyed
						Destroy (InstanceclammisPriceTag1.gameObject);
					//Position of the price tag for the second clam is defined
						vector = new Vector3(0.31f,0.96f);
					
						vector = Camera.main.ViewportToWorldPoint(vector);
						InstanceclammisPriceTag2 = Instantiate (clammisPriceTag2, vector, Quaternion.identity)as Transform;
						Vector3 priceTag2Position = InstanceclammisPriceTag2.position;
						// The later price tags use z -4, while the first tag used -8.
						priceTag2Position.z = -4;
						InstanceclammisPriceTag2.position = priceTag2Position;
						
				}
					else if (sceneLevel == 2)
					{
					
						InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammisButtonLvl3;
					    instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammislvl2;
						// After the second upgrade the price is goldScoreLimitLvl3, which the
						// third upgrade spends.
						goldScoreLimit = goldScoreLimitLvl3;
					//Again the pricetag is destroyed and the new pricetag is spawning
						Destroy (InstanceclammisPriceTag2.gameObject);
					//The position of the third pricetag is defined
						vector = new Vector3(0.31f,0.96f);
					
						vector = Camera.main.ViewportToWorldPoint(vector);
						InstanceclammisPriceTag3 = Instantiate (clammisPriceTag3, vector, Quaternion.identity)as Transform;
						Vector3 priceTag3Position = InstanceclammisPriceTag3.position;
						priceTag3Position.z = -4;
						InstanceclammisPriceTag3.position = priceTag3Position;
					}
					
					//Level 3 area below the is available, the ligth will appear above, 
					//the sharks will spawn from the left and right going to the middle side and will repeat
					//until the player reached 800m and change the scenelevel
					Debug.Log(sceneLevel);
					// This is a separate if rather than part of the chain above, so it is tested
					// after the same click has raised sceneLevel.
					if (sceneLevel == 3)
					{
						instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammislvl3;
						//Level up button removed
						Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));
						// A viewport y of -0.02 is just below the bottom edge of the screen.
						vector = new Vector2(0.7f,-0.02f);
					
						vector = Camera.main.ViewportToWorldPoint(vector);
					//Steady Light appears above the end of the level
						instanceendOflevelLight = Instantiate (endOflevelLightprefab, vector, Quaternion.identity)as Transform;
						// The light is turned 90 degrees about x after it is instantiated.
						instanceendOflevelLight.Rotate(90, 0, 0);
						//Perl prefab is spawned just below the clam
						vector = new Vector2(instanceClammis.transform.position.x,instanceClammis.transform.position.y - 0.02f);
						InstancePerlPrefab = Instantiate (perlPrefab, vector, Quaternion.identity)as Transform;
					//The prefab for the perl is repositioned
						Vector3 perlPosition = InstancePerlPrefab.position;
						// Z of 4 puts the pearl nearer the camera than the clam at 6.
						perlPosition.z = 4;
						InstancePerlPrefab.position = perlPosition;
					}
				}
			}
			//Shop button
			if(hit.transform.tag == "vicshopbutton" )
			{

				// Scenes load by name, so these strings must match scene names in the build.
				Application.LoadLevel("UnlockPetsScene");
			}
			//Level button
			if(hit.transform.tag == "viclevelbutton" )
			{

				Application.LoadLevel("ChooseLevelScene");
			}
			 
			//Restart button
			if(hit.transform.tag == "vicrestartbutton" )
			{

				Application.LoadLevel("level1");
			}
			//Menu button
			if(hit.transform.tag == "vicmenubutton" )
			{

				Application.LoadLevel("MainMenu");
			}
		}
		
	}
}

	//The tigershark spawn himself here based on what type he is he leaves the scene to the left or right to sometimes attack the player when moving towards or awy
	public void spawnTigerShark(){
	
	// The spawn position is drawn in viewport units and then converted. The min and max inspector
	// fields are fractions of the screen, not world units.
	if (sharkTypeT == 3 || sharkTypeT == 4 || sharkTypeT == 5)
		{
		// as we need to get the beginning and end off xy we picking a random number between onepoint and endpoint
		 randomXTigerSharkSpawn = Random.Range(MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
		 randomYTigerSharkSpawn = Random.Range(MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
		 vector = new Vector2(randomXTigerSharkSpawn,randomYTigerSharkSpawn);
		//we are repositioning every time we want to spawn
		vector = Camera.main.ViewportToWorldPoint(vector);
		//now we will spawn the facking fish
		instanceTigerShark = Instantiate (prefabTigerShark2, vector, Quaternion.identity)as Transform;
		Vector3 sharkPosition = instanceTigerShark.position;
		// Sharks are placed at z 0, between the buttons at -8 and the clam at 6.
		sharkPosition.z = 0;
		instanceTigerShark.position = sharkPosition;
		}
	else if (sharkTypeT >= 6)
		{
		 
		randomXTigerSharkSpawn = Random.Range(MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
		 randomYTigerSharkSpawn = Random.Range(MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
		 vector = new Vector2(randomXTigerSharkSpawn,randomYTigerSharkSpawn);
		//we are repositioning every time we want to spawn
		vector = Camera.main.ViewportToWorldPoint(vector);
		//now we will spawn the facking fish
		instanceTigerShark = Instantiate (prefabTigerShark3, vector, Quaternion.identity)as Transform;
		Vector3 sharkPosition = instanceTigerShark.position;
		sharkPosition.z = 0;
		instanceTigerShark.position = sharkPosition;
		}
	else 
		{
		// as we need to get the beginning and end off xy we picking a random number between onepoint and endpoint
		 randomXTigerSharkSpawn = Random.Range(MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
		 randomYTigerSharkSpawn = Random.Range(MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
		 vector = new Vector2(randomXTigerSharkSpawn,randomYTigerSharkSpawn);
		//we are repositioning every time we want to spawn
		vector = Camera.main.ViewportToWorldPoint(vector);
		//now we will spawn the facking fish
		instanceTigerShark = Instantiate (prefabTigerShark, vector, Quaternion.identity)as Transform;
		Vector3 sharkPosition = instanceTigerShark.position;
		sharkPosition.z = 0;
		instanceTigerShark.position = sharkPosition;
		}
	}
	
	//Spawning evil squid with a random position based on the level
	public void spawnEvilSquid()
	{
		// The wave size grows with the count. Counts 1 and 2 give 2 squids, 3 and 4 give 3, and 5
		// or more give 6.
		if (SquidType == 1 || SquidType == 2)
		{
			for (int i = 0; i < 2; i ++)
			{
	 randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
	 randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
	 vector = new Vector2(randomXSquidhSpawn,randomYSquidSpawn);
		//we are repositioning every time we want to spawn
		vector = Camera.main.ViewportToWorldPoint(vector);
		//now we will spawn the facking fish
		instanceprefabEvilSquid = Instantiate (prefabEvilSquid, vector, Quaternion.identity)as Transform;
		Vector3 squidPosition = instanceprefabEvilSquid.position;
		// Squids sit at z -5, in front of the sharks and the background.
		squidPosition.z = -5;
		instanceprefabEvilSquid.position = squidPosition;
		// Each squid is turned 90 degrees about z after it is placed. The prefab's own rotation is
		// therefore not kept as is.
		instanceprefabEvilSquid.Rotate(0, 0, 90);
			}
		}
		else if (SquidType == 3 || SquidType == 4)
		{
			for (int i = 0; i < 3; i ++)
			{
	 randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
	 randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
	 vector = new Vector2(randomXSquidhSpawn,randomYSquidSpawn);
		//we are repositioning every time we want to spawn
		vector = Camera.main.ViewportToWorldPoint(vector);
		//now we will spawn the facking fish
		instanceprefabEvilSquid = Instantiate (prefabEvilSquid, vector, Quaternion.identity)as Transform;
		Vector3 squidPosition = instanceprefabEvilSquid.position;
		squidPosition.z = -5;
		instanceprefabEvilSquid.position = squidPosition;
		instanceprefabEvilSquid.Rotate(0, 0, 90);
			}
		}
		else if (SquidType >= 5)
		{
			for (int i = 0; i < 6; i ++)
			{
				
				
 randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
	 randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
	 vector = new Vector2(randomXSquidhSpawn,randomYSquidSpawn);
		//we are repositioning every time we want to spawn
		vector = Camera.main.ViewportToWorldPoint(vector);
		//now we will spawn the facking fish
		instanceprefabEvilSquid = Instantiate (prefabEvilSquid, vector, Quaternion.identity)as Transform;
		Vector3 squidPosition = instanceprefabEvilSquid.position;
		squidPosition.z = -5;
		instanceprefabEvilSquid.position = squidPosition;
		instanceprefabEvilSquid.Rotate(0, 0, 90);
			}
		}
	}
	
	//Spawning the bomber shark for different levels with different positions
	public void spawnBomberShark()
	{
		// Both bomber branches read sharkType, the bomber wave counter, as the tiger shark's
		// branches read sharkTypeT.
		if (sharkType == 3 || sharkType == 4 || sharkType == 5)
		{
		// as we need to get the beginning and end off xy we picking a random number between onepoint and endpoint
		 randomXBomberSharkSpawn = Random.Range(MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn);
		 randomYBomberSharkSpawn = Random.Range(MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn);
		 vector = new Vector2(randomXBomberSharkSpawn,randomYBomberSharkSpawn);
		//we are repositioning every time we want to spawn
		vector = Camera.main.ViewportToWorldPoint(vector);
		//now we will spawn the facking fish
		instanceBomberShark = Instantiate (BomberShark3, vector, Quaternion.identity)as Transform;
		Vector3 bomberPosition = instanceBomberShark.position;
		bomberPosition.z = 0;
		instanceBomberShark.position = bomberPosition;
		
		//STAGE 2 BOMBER
		}
		else if (sharkType >= 6)
		{
		
		 randomXBomberSharkSpawn = Random.Range(MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn);
		 randomYBomberSharkSpawn = Random.Range(MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn);
		 vector = new Vector2(randomXBomberSharkSpawn,randomYBomberSharkSpawn);
		//we are repositioning every time we want to spawn
		vector = Camera.main.ViewportToWorldPoint(vector);
		//now we will spawn the facking fish
		instanceBomberShark = Instantiate (BomberShark2, vector, Quaternion.identity)as Transform;
		Vector3 bomberPosition = instanceBomberShark.position;
		bomberPosition.z = 0;
		instanceBomberShark.position = bomberPosition;
		
		}
		
		//ORIGINAL BOMBER SHARK
		else 
		{
		// as we need to get the beginning and end off xy we picking a random number between onepoint and endpoint
		 randomXBomberSharkSpawn = Random.Range(MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn);
		 randomYBomberSharkSpawn = Random.Range(MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn);
		 vector = new Vector2(randomXBomberSharkSpawn,randomYBomberSharkSpawn);
		//we are repositioning every time we want to spawn
		vector = Camera.main.ViewportToWorldPoint(vector);
		//now we will spawn the facking fish
		instanceBomberShark = Instantiate (BomberShark, vector, Quaternion.identity)as Transform;
		Vector3 bomberPosition = instanceBomberShark.position;
		bomberPosition.z = 0;
		instanceBomberShark.position = bomberPosition;
		
		 
			
		}
	}
	
	//spawning the bubbles with random position and the bubble timer
	
	public void spawnRandomBubbles()
	{
		//instance bubbles
	
		
		Instantiate (prefabBubbles, vector, Quaternion.identity);
	
		
		
	}
}
