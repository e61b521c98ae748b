/*
 * Runs one level's scene. Start places the background, the clam upgrade button with its first
 * price tag and the clam at fixed viewport positions, and draws the first random spawn delay for
 * each of the three enemies. Each frame, Update advances four timers. An enemy timer that comes
 * within three seconds of its delay starts a shared danger warning: the background animator's
 * "Danger" integer, a text and a looping sound. When a timer expires, the warning is cleared, the
 * enemy is spawned and a new delay is drawn. A bubble timer spawns bubbles every ten seconds. Left
 * clicks are raycast into the scene: the clam button spends GoldScore.playersGold through three
 * upgrades, and other tagged buttons load scenes. The shared field vector carries each spawn
 * position from the line that computes it to the Instantiate call that uses it.
 */
using UnityEngine;

[System.Serializable]

public class SpawnMenuControllerLevel4 : MonoBehaviour {
	
	//audioclips
	public AudioClip onUpgradeClickSound;
	public Transform dangerLoopSound;
	public AudioClip perlAppearSound;
	/// <summary>
	/// Holds the spawned loop-sound object while a warning is active; Update only creates one when
	/// this is null, so the sound is not duplicated every frame of the warning.
	/// </summary>
	Transform instancedangerLoopSound;
	
	public AudioClip SpawnEnemySound;
	public bool deepFishLevel;
	
	//buttonImages
	public Sprite clammisButtonLvl2;
	public Sprite clammisButtonLvl3;
	public Animator animationBG;
	
	public Transform DangerText;
	/// <summary>
	/// Same pattern as the loop sound: set when the warning starts and checked against null so the
	/// text is spawned once per warning.
	/// </summary>
	public Transform instanceDangerText;
	public Transform noobifshButton;
	public Transform InstancenoobifshButton;
	public Transform clammisButton;
	public Transform InstanceclammisButton;
	public Transform upgradeFoodButton;
	public Transform InstanceupgradeFoodButton;
	public Transform upgradeWepButton;
	public Transform InstanceupgradeWepButton;
	public Transform pirayaButton;
	public Transform InstancepirayaButton;
	
	public Transform prefabBG;
	public Transform instanceBG;
	public Transform prefabClammis;
	public Transform instanceClammis;
	public Sprite clammislvl2;
	public Sprite clammislvl3;
	public Transform clammisPriceTag1;
	public Transform InstanceclammisPriceTag1;
	public Transform clammisPriceTag2;
	public Transform InstanceclammisPriceTag2;
	public Transform clammisPriceTag3;
	public Transform InstanceclammisPriceTag3;
	public Transform perlPrefab;
	public Transform InstancePerlPrefab;
	public Transform endOflevelLightprefab;
	public Transform instanceendOflevelLight;
	//shark
	public float RandomSharkSpawnCounter;
	public float RandomSharkSpawnTime;
	public float minSharkSpawn;
	public float maxSharkSpawn;
	/// <summary>
	/// The random X and Y values are viewport coordinates, where 0 to 1 spans the screen, because
	/// they are passed to ViewportToWorldPoint.
	/// </summary>
	public float randomXSharkSpawn;
	public float randomYSharkSpawn;
	public float MinRandomXSharkSpawn;
	public float MaxRandomXSharkSpawn;
	public float MinRandomYSharkSpawn;
	public float MaxRandomYSharkSpawn;
	//upgrade
	public int sceneLevel;
	/// <summary>
	/// Current upgrade price. It starts at the inspector value and is replaced by the Lvl2 and then
	/// the Lvl3 price after the first and second purchases.
	/// </summary>
	public int goldScoreLimit;
	public int goldScoreLimitLvl2;
	public int goldScoreLimitLvl3;
	//bubbles
	public Transform prefabBubbles;
	/// <summary>
	/// Seconds since the last bubble spawn; Update resets it at 10.
	/// </summary>
	public float randomBubbleTimer;
	public Transform prefabGreatShark;
	public Transform instanceGreatShark;
	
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
	
	//fishprefab
	public Transform prefabSpawnFish;
	
	//position vector
	public Vector2 vector;
	
	/// <summary>
	/// Reused on every click: ray comes from the mouse position and hit receives the collider
	/// struck by Physics.Raycast.
	/// </summary>
	Ray ray;
	RaycastHit hit;
	
	/// <summary>
	/// vector is a Vector2, so the z of each converted point is dropped. Every spawned object
	/// therefore has its z set explicitly afterwards, which fixes its depth order: background
	/// pushed back, clam at 6, buttons at -4 and danger text at -7.
	/// </summary>
	public virtual void Start () {
		sceneLevel = 0;
		randomBubbleTimer = 0;
		SpawnTheMenu.fishCount = 0;	//when the scene is loaded, the total count of shoals spawned is set to zero
		
		//spawn the game first objects
		vector = new Vector3(0.5f,0.5f);
		// Viewport (0.5, 0.5) is the centre of the screen, so the background is centred on the
		// camera view.
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector); //screenpoint to camera position
		instanceBG = Instantiate(prefabBG,vector,Quaternion.identity) as Transform; //spawn backround
		// Moves the background 10 units along its local z, behind the clam and the buttons.
		instanceBG.transform.Translate(0,0,10); //spawn backround z 10
		
		// Update sets "Danger" on this Animator, so the background prefab needs an Animator
		// somewhere in its hierarchy.
		animationBG = instanceBG.GetComponentInChildren(typeof(Animator)) as Animator;
		
		vector = new Vector3(0.07f,0.85f); 
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
		InstancenoobifshButton = Instantiate(noobifshButton,vector,Quaternion.identity) as Transform;
		InstancenoobifshButton.position = new Vector3(InstancenoobifshButton.position.x,InstancenoobifshButton.position.y , -4);
		
		vector = new Vector3(0.31f,0.85f); 
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisButton = Instantiate(clammisButton,vector,Quaternion.identity) as Transform;
		InstanceclammisButton.position = new Vector3(InstanceclammisButton.position.x,InstanceclammisButton.position.y, -4);
		
		// Same x as the clam button (0.31) but higher on the screen (0.96), so the tag sits above
		// the button; later price tags reuse this spot.
		vector = new Vector3(0.31f,0.96f); 
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisPriceTag1 = Instantiate(clammisPriceTag1,vector,Quaternion.identity) as Transform;
		InstanceclammisPriceTag1.position = new Vector3(InstanceclammisPriceTag1.position.x,InstanceclammisPriceTag1.position.y, -4);
		
		// Only the delays are drawn here; the counters keep their inspector values, so a nonzero
		// starting counter shortens the first wait.
		RandomSharkSpawnTime = Random.Range(minSharkSpawn,maxSharkSpawn);
		RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn,maxPufferfishSpawn);
		RandomSquidSpawnTime = Random.Range(minSquidSpawn,maxSquidSpawn);

		vector = new Vector2(0.7f,0.1f);
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
		instanceClammis = Instantiate(prefabClammis,vector,Quaternion.identity) as Transform;
		instanceClammis.position = new Vector3(instanceClammis.position.x,instanceClammis.position.y,6); 		//spawn clammis
	}
	
	//update that checks for the mouse position and clicks on the upgradefish button
	public virtual void Update () {
		
		
		//increment counters
		RandomSharkSpawnCounter += Time.deltaTime;
		RandomPufferfishSpawnCounter += Time.deltaTime;
		RandomSquidSpawnCounter += Time.deltaTime;
		randomBubbleTimer += Time.deltaTime;
		
		
		//if countercheck with spawntime then spawn your enemy and reset counter
		if(RandomSharkSpawnCounter >= RandomSharkSpawnTime - 3 || RandomSquidSpawnCounter >= RandomSquidSpawnTime -3 || RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime -3){
			animationBG.SetInteger("Danger",1);
			
			if(instanceDangerText == null){
				vector = new Vector2(0.5f,0.3f);
				vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
				instanceDangerText = Instantiate(DangerText,vector,Quaternion.identity) as Transform;
				instanceDangerText.position = new Vector3(instanceDangerText.position.x,instanceDangerText.position.y, -7.0f);
			}
			
			if(instancedangerLoopSound == null){
				vector = new Vector2(0.5f,0.5f);
				vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
				instancedangerLoopSound = Instantiate(dangerLoopSound,vector,Quaternion.identity) as Transform;
			}
		}
		// On expiry, the animator flag is cleared and both warning objects are destroyed before
		// spawning. A new delay is then drawn and the counter is reset to 0, which discards any
		// overshoot past the old delay.
		if(RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime){
			animationBG.SetInteger("Danger",0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnPufferfish();
			RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn,maxPufferfishSpawn);
			RandomPufferfishSpawnCounter = 0;
		}
		if(RandomSquidSpawnCounter >= RandomSquidSpawnTime){
			animationBG.SetInteger("Danger",0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnEvilSquid();
			RandomSquidSpawnTime = Random.Range(minSquidSpawn,maxSquidSpawn);
			RandomSquidSpawnCounter = 0;
		}if(RandomSharkSpawnCounter >= RandomSharkSpawnTime){
			animationBG.SetInteger("Danger",0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnGreatShark();
			RandomSharkSpawnTime = Random.Range(minSharkSpawn,maxSharkSpawn);
			RandomSharkSpawnCounter = 0;
		}
		// Spawns bubbles every 10 seconds. The random viewport point, x 0.2–0.8 and y 0.15–0.25,
		// is written into vector before spawnRandomBubbles runs, because that method spawns at the
		// current vector.
		if(randomBubbleTimer >= 10){
			randomBubbleTimer = 0;
			float RandomXBubbles = Random.Range(0.2f,0.8f);
			float RandomYBubbles = Random.Range(0.15f,0.25f);
			vector = new Vector2(RandomXBubbles,RandomYBubbles);
			vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
			spawnRandomBubbles();
		}
		// Runs only on the frame the left button goes down, so holding the button buys at most one
		// upgrade.
		if(Input.GetMouseButtonDown(0)){
			ray = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
		
			//if upgrade button is clicked
			if(Physics.Raycast(ray,out hit)){
				if(hit.transform.tag == "UpgradeClam"){
					Debug.Log(sceneLevel);
					// Worked example: with 150 gold and a price of 100, the sound plays,
					// sceneLevel becomes 1, gold drops to 50 and the price changes to
					// goldScoreLimitLvl2. With 90 gold, nothing happens.
					if(GoldScore.playersGold>= goldScoreLimit ){
						AudioSource.PlayClipAtPoint(onUpgradeClickSound,hit.transform.position);
						sceneLevel++;
						GoldScore.playersGold -= goldScoreLimit;
						// Level 1 changes only the button sprite and the price tag; level 2 also
						// changes the clam's sprite and shows the third tag.
						if(sceneLevel ==1){
							((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl2;
							goldScoreLimit = goldScoreLimitLvl2;
							Destroy(InstanceclammisPriceTag1.gameObject);
							vector = new Vector3(0.31f,0.96f); 
							vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
							InstanceclammisPriceTag2 = Instantiate(clammisPriceTag2,vector,Quaternion.identity) as Transform;
							InstanceclammisPriceTag2.position = new Vector3(InstanceclammisPriceTag2.position.x,InstanceclammisPriceTag2.position.y, -4);
						}else if(sceneLevel == 2){
							((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl3;
							((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl2;
							goldScoreLimit = goldScoreLimitLvl3;
							Destroy(InstanceclammisPriceTag2.gameObject);
							vector = new Vector3(0.31f,0.96f); 
							vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
							InstanceclammisPriceTag3 = Instantiate(clammisPriceTag3,vector,Quaternion.identity) as Transform;
							InstanceclammisPriceTag3.position = new Vector3(InstanceclammisPriceTag3.position.x,InstanceclammisPriceTag3.position.y, -4);
						}
						Debug.Log(sceneLevel);
						// Checked separately from the level 1 and 2 branches, so it runs on the
						// same click that raises sceneLevel to 3.
						if(sceneLevel == 3 ){
							((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl3;
							// Removing the button's BoxCollider stops later raycasts from hitting
							// it, so no fourth upgrade can be bought.
							Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));
							vector = new Vector2(0.7f,-0.02f);
							vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
							instanceendOflevelLight = Instantiate(endOflevelLightprefab,vector,Quaternion.identity) as Transform;
							// Turns the light 90 degrees about x; it is placed at viewport y
							// -0.02, just below the visible screen.
							instanceendOflevelLight.Rotate(90,0,0);
							AudioSource.PlayClipAtPoint(perlAppearSound, vector);
							// Places the pearl 0.02 units below the clam and sets its z to 4, in
							// front of the clam at 6.
							vector = new Vector2(instanceClammis.transform.position.x,instanceClammis.transform.position.y - 0.02f);
					        InstancePerlPrefab = Instantiate(perlPrefab,vector,Quaternion.identity) as Transform;
					        InstancePerlPrefab.position = new Vector3(InstancePerlPrefab.position.x,InstancePerlPrefab.position.y , 4);
						}
					}
				}else if(hit.transform.tag == "vicshopbutton"){
					// The remaining tags load other scenes and need no gold.
					Application.LoadLevel("UnlockPetsScene");
				}else if(hit.transform.tag == "viclevelbutton"){
					Application.LoadLevel("ChooseLevelScene");
				}else if(hit.transform.tag == "vicrestartbutton"){
					Application.LoadLevel("level1");
				}else if(hit.transform.tag == "vicmenubutton"){
					Application.LoadLevel("MainMenu");
				}
			}
		}
	}
	
	//function to spawn the sharks on random points of the screen
	public virtual void spawnGreatShark()
	{
		// Each call spawns two sharks at independently drawn positions; instanceGreatShark keeps
		// only the second one.
		for(int i = 0; i<2;i++)
		{
			randomXSharkSpawn = Random.Range(MinRandomXSharkSpawn,MaxRandomXSharkSpawn);
			randomYSharkSpawn = Random.Range(MinRandomYSharkSpawn,MaxRandomYSharkSpawn);
			vector = new Vector2(randomXSharkSpawn,randomYSharkSpawn);
			vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
			instanceGreatShark = Instantiate(prefabGreatShark,vector,Quaternion.identity) as Transform;
			// Sharks sit at z 0, behind the pufferfish and squid at -5.
			instanceGreatShark.position = new Vector3(instanceGreatShark.position.x,instanceGreatShark.position.y , 0);
		}
	}

	public virtual void spawnPufferfish()
	{
		randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn,MaxRandomXPufferfishSpawn);
		randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn,MaxRandomYPufferfishfishSpawn);
		vector = new Vector2(randomXPufferfishSpawn,randomYPufferfishSpawn);
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
		// Pufferfish are placed at z -5, in front of the sharks.
		instanceprefabPufferfish = Instantiate(prefabPufferfish,vector,Quaternion.identity) as Transform;
		instanceprefabPufferfish.position = new Vector3(instanceprefabPufferfish.position.x,instanceprefabPufferfish.position.y , -5);
	}
	
	public virtual void spawnEvilSquid()
	{
		randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn,MaxRandomXSquidSpawn);
		randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn,MaxRandomYSquidfishSpawn);
		vector = new Vector2(randomXSquidhSpawn,randomYSquidSpawn);
		vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
		instanceprefabEvilSquid = Instantiate(prefabEvilSquid,vector,Quaternion.identity) as Transform;
		instanceprefabEvilSquid.position = new Vector3(instanceprefabEvilSquid.position.x,instanceprefabEvilSquid.position.y , -5);
		// Turns the squid 90 degrees about z after placing it.
		instanceprefabEvilSquid.Rotate(0,0,90); 
	}
	
	/// <summary>
	/// Uses whatever vector holds at call time, so the caller must set the position first; no
	/// reference to the bubbles is kept.
	/// </summary>
	public virtual void spawnRandomBubbles()
	{
		Instantiate(prefabBubbles,vector,Quaternion.identity);
	}
}
