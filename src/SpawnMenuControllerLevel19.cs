/*
 * Runs a level's play screen: Start builds the background, the purchase buttons, the first clam
 * price tag and the clam, then draws a first random interval for each of five enemy kinds. Every
 * frame, Update advances five spawn timers and a bubble timer. Once any timer is within 3 seconds
 * of its interval, it shows a danger banner, a looping sound and a background animation state.
 * When a timer expires, Update clears that warning, calls the matching spawn method and raises
 * that kind's wave counter, which picks the prefab variant and can fix the next interval. Left
 * clicks are raycast to buy clam upgrades with gold kept in GoldScore, or to load other scenes by
 * tag. Placement goes through the shared vector field, which each step overwrites with a viewport
 * point converted to world space just before it is used.
 */
using UnityEngine;

[System.Serializable]

public class SpawnMenuControllerLevel19 : MonoBehaviour {
	
	
	
	public AudioClip onUpgradeClickSound;
	public Transform dangerLoopSound;
	public AudioClip perlAppearSound;
	/// <summary>
	/// Live instance of the dangerLoopSound prefab; Update creates it only while this is null, so
	/// at most one warning sound object exists at a time.
	/// </summary>
	private Transform instancedangerLoopSound;
	
	public AudioClip SpawnEnemySound;
	
	
	
	public Sprite clammisButtonLvl2;
	public Sprite clammisButtonLvl3;
	
	/// <summary>
	/// Animator found in the background's children; Update sets its "Danger" integer to 1 during a
	/// warning and back to 0 when any enemy spawns.
	/// </summary>
	public Animator animationBG;
	
	
	
	
	
	
	public Transform DangerText;
	/// <summary>
	/// Live danger banner; like the sound instance, it is created only when null and destroyed on
	/// each spawn, so a new warning can build a fresh one.
	/// </summary>
	private Transform instanceDangerText;
	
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
	
	
	
	
	/// <summary>
	/// Counts clam upgrades bought, not scenes: Start sets it to 0, and each purchase raises it,
	/// with the values 1, 2 and 3 selecting the upgrade steps in Update.
	/// </summary>
	public int sceneLevel;
	
	/// <summary>
	/// Current upgrade price, taken from the player's gold; the first purchase replaces it with
	/// goldScoreLimitLvl2 and the second with goldScoreLimitLvl3.
	/// </summary>
	public int goldScoreLimit;
	public int goldScoreLimitLvl2;
	public int goldScoreLimitLvl3;
	
	
	
	//Spawn Bubbles
	public Transform prefabBubbles;
	/// <summary>
	/// Seconds since the last bubble spawn; Update spawns bubbles and resets it once it reaches 10.
	/// </summary>
	public float randomBubbleTimer;
	//End Spawn Bubbles
	
	
	//Spawn TigerSharks
	public Transform prefabTigerShark;
	/// <summary>
	/// Number of tiger shark waves so far; Update raises it after each spawn, so spawnTigerShark
	/// reads the value from before the current wave.
	/// </summary>
	public int sharkTypeT = 0;
	public Transform prefabTigerShark2;
	public Transform prefabTigerShark3;
	public Transform prefabTigerShark4;
	
	
	public Transform instanceTigerShark;
	
	
	/// <summary>
	/// Accumulates Time.deltaTime until it reaches RandomTigerSharkSpawnTime, then resets to 0; the
	/// time is redrawn from [minTigerSharkSpawn, maxTigerSharkSpawn] after each wave.
	/// </summary>
	public float RandomTigerSharkSpawnCounter = 0;
	public float RandomTigerSharkSpawnTime;
	public float minTigerSharkSpawn;
	public float maxTigerSharkSpawn;
	

	
	public float randomXTigerSharkSpawn;
	public float randomYTigerSharkSpawn;
	
	/// <summary>
	/// These bounds are viewport fractions, since the drawn values go through ViewportToWorldPoint;
	/// 0 to 1 spans the screen width or height.
	/// </summary>
	public float MinRandomXTigerSharkSpawn;
	public float MaxRandomXTigerSharkSpawn;
	
	public float MinRandomYTigerSharkSpawn;
	public float MaxRandomYTigerSharkSpawn;
	
	// End of Spawn TigerSharks
	
	//Spawn BomberShark
	
	public Transform BomberShark;
	public Transform BomberShark2;
	public Transform BomberShark3;
	public Transform BomberShark4;
	
	
	/// <summary>
	/// Bomber shark wave counter; it picks the prefab in spawnBomberShark and, at 2, fixes the next
	/// intervals to 80 seconds.
	/// </summary>
	public int sharkType = 0;
	
	public Transform instanceBomberShark;
	
	public float RandomBomberSharkSpawnCounter = 0;
	public float RandomBomberSharkSpawnTime;
	public float minBomberSharkSpawn;
	public float maxBomberSharkSpawn;
	
	public float randomXBomberSharkSpawn;
	public float randomYBomberSharkSpawn;
	
	public float MinRandomXBomberSharkSpawn;
	public float MaxRandomXBomberSharkSpawn;
	
	public float MinRandomYBomberSharkSpawn;
	public float MaxRandomYBomberSharkSpawn;
	
	// End of Spawn BomberShark
	
	//Spawn Pufferfish
	
	public Transform prefabPufferfish;
	public Transform prefabPufferfish2;
	public Transform prefabPufferfish3;
	public Transform prefabPufferfish4;
	public Transform instanceprefabPufferfish;
	
	/// <summary>
	/// Pufferfish wave counter; it picks the prefab in spawnPufferfish and, at 2, fixes the next
	/// intervals to 120 seconds.
	/// </summary>
	public int pufferType;
	
	public float RandomPufferfishSpawnCounter = 0;
	public float RandomPufferfishSpawnTime;
	public float minPufferfishSpawn;
	public float maxPufferfishSpawn;
	
	public float randomXPufferfishSpawn;
	public float randomYPufferfishSpawn;
	
	public float MinRandomXPufferfishSpawn;
	public float MaxRandomXPufferfishSpawn;
	
	public float MinRandomYPufferfishfishSpawn;
	public float MaxRandomYPufferfishfishSpawn;
	// End of Spawn Pufferfish
	
	//Spawn Squid
	
	public Transform prefabEvilSquid;
	public Transform instanceprefabEvilSquid;
	
	/// <summary>
	/// Squid wave counter; it sets how many squids spawnEvilSquid creates per wave.
	/// </summary>
	public int SquidType = 0;
	
	public float RandomSquidSpawnCounter = 0;
	public float RandomSquidSpawnTime;
	public float minSquidSpawn;
	public float maxSquidSpawn;
	
	public float randomXSquidhSpawn;
	public float randomYSquidSpawn;
	
	public float MinRandomXSquidSpawn;
	public float MaxRandomXSquidSpawn;
	
	public float MinRandomYSquidfishSpawn;
	public float MaxRandomYSquidfishSpawn;
	
	// End of Spawn Squid
	//Spawn Deepfish
	
	public Transform prefabDeepfishBlack;
	public Transform prefabDeepfishBlack2;
	public Transform prefabDeepfishBlack3;
	
	/// <summary>
	/// Deepfish wave counter; from 2 upward, spawnDeepfishBlack uses the second prefab.
	/// </summary>
	public int deepfishBlackType = 0;
	
	private Transform instanceprefabDeepfishBlack;
	
	public float RandomDeepfishBlackSpawnCounter = 0;
	public float RandomDeepfishBlackSpawnTime;
	public float minDeepfishBlackSpawn;
	public float maxDeepfishBlackSpawn;
	
	public float randomXDeepfishBlackSpawn;
	public float randomYDeepfishBlackSpawn;
	
	public float MinRandomXDeepfishBlackSpawn;
	public float MaxRandomXDeepfishBlackSpawn;
	
	public float MinRandomYDeepfishBlackSpawn;
	public float MaxRandomYDeepfishBlackSpawn;
	
	// End of Spawn Deepfish
	//Spawn Fish
	
	
	public Transform prefabSpawnFish;
	/// <summary>
	/// Shared position scratch value; being a Vector2, it drops the z from ViewportToWorldPoint, so
	/// every Instantiate here starts at z 0 and the code sets z afterwards.
	/// </summary>
	public Vector2 vector;
	/// <summary>
	/// Ray and hit are reused for each left click rather than allocated per frame.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;
	
	
	// End of Spawn Fish
	public virtual void  Start (){
		// Starts the upgrade count and bubble timer from zero each time the level loads.
		sceneLevel = 0;
		randomBubbleTimer = 0;
			
		// Resets a static count kept on SpawnTheMenu, so state from an earlier scene does not
		// carry into this one.
		SpawnTheMenu.fishCount = 0;
		
		// Viewport (0.5, 0.5) is the screen centre, where the background is placed.
		vector = new Vector3(0.5f, 0.5f);
		// VC = Converts Viewport Coordinates to world position
		vector = Camera.main.ViewportToWorldPoint(vector);
		
		instanceBG = Instantiate(prefabBG, vector, Quaternion.identity);
		// Pushes the background from z 0 to z 10, behind the buttons, banner and enemies, which
		// all sit at z 0 or below.
		instanceBG.transform.Translate(0, 0, 10);
		animationBG = (Animator)instanceBG.GetComponentInChildren(typeof(Animator));
		
		
		
		vector = new Vector3(0.07f, 0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstancenoobifshButton = Instantiate(noobifshButton, vector, Quaternion.identity);
		// Subtracting (z - (-8)) from z always leaves z at -8; for example, z 0 becomes 0 - 8 =
		// -8, so the button draws in front of the background.
		InstancenoobifshButton.position = InstancenoobifshButton.position - new Vector3(0, 0, InstancenoobifshButton.position.z - (-8));
		
		vector = new Vector3(0.31f, 0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisButton = Instantiate(clammisButton, vector, Quaternion.identity);
		InstanceclammisButton.position = InstanceclammisButton.position - new Vector3(0, 0, InstanceclammisButton.position.z - (-8));
		
		vector = new Vector3(0.31f, 0.96f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		// The first price tag sits above the clam button at viewport (0.31, 0.96); purchases later
		// swap it for the second and third tags at the same point.
		InstanceclammisPriceTag1 = Instantiate(clammisPriceTag1, vector, Quaternion.identity);
		InstanceclammisPriceTag1.position = InstanceclammisPriceTag1.position - new Vector3(0, 0, InstanceclammisPriceTag1.position.z - (-8));
		
		// First interval for each enemy kind, drawn once here; Update draws every later one after
		// each spawn.
		RandomSquidSpawnTime = Random.Range(minSquidSpawn, maxSquidSpawn);
		RandomBomberSharkSpawnTime = Random.Range(minBomberSharkSpawn, maxBomberSharkSpawn);
		RandomDeepfishBlackSpawnTime = Random.Range(minDeepfishBlackSpawn, maxDeepfishBlackSpawn);
		RandomTigerSharkSpawnTime = Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);
		RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
		vector = new Vector2(0.7f, 0.1f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceClammis = Instantiate(prefabClammis, vector, Quaternion.identity);
		// Same z rule as the buttons but with target 6: z ends at 6, between the background at 10
		// and the buttons at -8.
		instanceClammis.position = instanceClammis.position - new Vector3(0, 0, instanceClammis.position.z - (6));
	}
	public virtual void  Update (){
		
		// All five timers advance together by the frame time, so each kind's schedule runs
		// independently of the others.
		RandomBomberSharkSpawnCounter = (RandomBomberSharkSpawnCounter + Time.deltaTime);
		RandomDeepfishBlackSpawnCounter = (RandomDeepfishBlackSpawnCounter + Time.deltaTime);
		RandomTigerSharkSpawnCounter = (RandomTigerSharkSpawnCounter + Time.deltaTime);
		RandomSquidSpawnCounter = (RandomSquidSpawnCounter + Time.deltaTime);
		RandomPufferfishSpawnCounter = (RandomPufferfishSpawnCounter + Time.deltaTime);
		
		randomBubbleTimer += Time.deltaTime;
		
		
		// Warns 3 seconds early: with RandomTigerSharkSpawnTime 20, a counter of 17 or more meets
		// this test and shows the warning until the spawn.
		if((RandomPufferfishSpawnCounter >= (RandomPufferfishSpawnTime - 3) ||
			RandomTigerSharkSpawnCounter >= (RandomTigerSharkSpawnTime - 3)||
			RandomBomberSharkSpawnCounter >= (RandomBomberSharkSpawnTime - 3)||
			RandomDeepfishBlackSpawnCounter >= (RandomDeepfishBlackSpawnTime - 3)||
			RandomSquidSpawnCounter >= (RandomSquidSpawnTime - 3))){
		animationBG.SetInteger("Danger", 1);
		
		// Banner goes at viewport (0.5, 0.3) with z forced to -7.
		if( instanceDangerText == null){
		vector = new Vector2(0.5f, 0.3f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceDangerText = Instantiate(DangerText, vector, Quaternion.identity);
		instanceDangerText.position = instanceDangerText.position - new Vector3(0, 0, instanceDangerText.position.z -(-7));
		}
		if( instancedangerLoopSound == null){
		vector = new Vector2(0.5f, 0.5f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instancedangerLoopSound = Instantiate(dangerLoopSound, vector, Quaternion.identity);
		}
		}
		// Timer expiry: clear the warning, spawn with the current counter value, then raise the
		// counter and draw the next interval.
		if (RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime)
		{
			animationBG.SetInteger("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnTigerShark();
			sharkTypeT++;
			// From the second tiger wave on, min and max both become 80, so each later interval is
			// exactly 80 seconds.
			if (sharkTypeT == 2){
				minTigerSharkSpawn = 80;	
				maxTigerSharkSpawn = 80;
			}
			if (sharkTypeT >= 3){
				minTigerSharkSpawn = 80;	
				maxTigerSharkSpawn = 80;
			}
			// When min equals max, Random.Range returns that value, so the draw gives a fixed
			// interval.
			RandomTigerSharkSpawnTime = Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);
			RandomTigerSharkSpawnCounter = 0;
			
			
		}
		// Bomber sharks follow the same pattern; from their second wave the interval is fixed at
		// 80 seconds.
		if (RandomBomberSharkSpawnCounter >= RandomBomberSharkSpawnTime)
		{
			animationBG.SetInteger("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnBomberShark();
			sharkType++;
			if (sharkType == 2){
				minBomberSharkSpawn = 80;	
				maxBomberSharkSpawn = 80;
				
			}
				RandomBomberSharkSpawnTime = Random.Range(minBomberSharkSpawn, maxBomberSharkSpawn);
				RandomBomberSharkSpawnCounter = 0;
		}
		// Deepfish follow the same pattern, with the interval fixed at 80 seconds from the second
		// wave.
		if (RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime)
		{
			animationBG.SetInteger("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnDeepfishBlack();
			deepfishBlackType++;
			if (deepfishBlackType == 2){
				minDeepfishBlackSpawn = 80;	
				maxDeepfishBlackSpawn = 80;	
			}
			RandomDeepfishBlackSpawnTime = Random.Range(minDeepfishBlackSpawn, maxDeepfishBlackSpawn);
			RandomDeepfishBlackSpawnCounter = 0;
		}
		// Pufferfish follow the same pattern, but their fixed interval from the second wave is 120
		// seconds.
		if (RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime)
		{
			animationBG.SetInteger("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnPufferfish();
			pufferType++;
			if (pufferType == 2){
				minPufferfishSpawn = 120;	
				maxPufferfishSpawn = 120;
			}
				RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
				RandomPufferfishSpawnCounter = 0;
		}		
		// Squids follow the same pattern, with the interval fixed at 80 seconds from the second
		// wave.
		if (RandomSquidSpawnCounter >= RandomSquidSpawnTime)
			{
			animationBG.SetInteger("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnEvilSquid();
			SquidType++;
			if(SquidType == 2){
				minSquidSpawn = 80;	
				maxSquidSpawn = 80;
			}
			RandomSquidSpawnTime = Random.Range(minSquidSpawn, maxSquidSpawn);
			RandomSquidSpawnCounter = 0;
		
		}
		// Every 10 seconds, picks a point in the lower part of the screen: x in 0.2–0.8 and y in
		// 0.15–0.25 of the viewport.
		if (randomBubbleTimer >= 10)
		{
			randomBubbleTimer = 0;
			var randomXBubbles = Random.Range(0.2f, 0.8f);
			var randomYBubbles = Random.Range(0.15f, 0.25f);
			vector = new Vector2(randomXBubbles, randomYBubbles);
			vector = Camera.main.ViewportToWorldPoint(vector);
			// spawnRandomBubbles reads the shared vector, so it must be called right after vector
			// is set here.
			spawnRandomBubbles();
		}
		
		// Left-click handling casts a 3D physics ray from the camera through the mouse, so only
		// objects with colliders can be clicked.
		if (Input.GetMouseButtonDown(0)) {
			  ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
			
			
			if (Physics.Raycast(ray, out hit)) {
				// Clicks are routed by tag; only the upgrade clam tag spends gold, and the other
				// four tags each load a named scene.
				if (hit.transform.tag == "UpgradeClam")
				{
					Debug.Log (sceneLevel);
						// Buys one upgrade when gold covers the price; for example, with 150 gold
						// and a price of 100, sceneLevel rises by one and 50 gold is left.
						if (GoldScore.playersGold >= goldScoreLimit)
						{
							sceneLevel++;
							GoldScore.playersGold = GoldScore.playersGold - goldScoreLimit;
							// First upgrade: swaps the button sprite, raises the price to the
							// level-2 value and replaces the first price tag with the second.
							if (sceneLevel == 1)
							{
								(((SpriteRenderer)(InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))))).sprite = clammisButtonLvl2;
							    goldScoreLimit = goldScoreLimitLvl2;
								Destroy(InstanceclammisPriceTag1.gameObject);
								vector = new Vector3(0.31f, 0.96f);
								vector = Camera.main.ViewportToWorldPoint(vector);
								InstanceclammisPriceTag2 = Instantiate(clammisPriceTag2, vector, Quaternion.identity);
								// Later price tags use z -4 instead of -8.
								InstanceclammisPriceTag2.position = InstanceclammisPriceTag2.position - new Vector3(0, 0, InstanceclammisPriceTag2.position.z - (-4));
							}
							else if (sceneLevel == 2)
							{
								(((SpriteRenderer)(InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))))).sprite = clammisButtonLvl3;
								(((SpriteRenderer)(instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))))).sprite = clammislvl2;
								// Second upgrade: also changes the clam's own sprite, moves the
								// price to the level-3 value and swaps in the third price tag.
								goldScoreLimit = goldScoreLimitLvl3;
								Destroy(InstanceclammisPriceTag2.gameObject);
								vector = new Vector3(0.31f, 0.96f);
								vector = Camera.main.ViewportToWorldPoint(vector);
								InstanceclammisPriceTag3 = Instantiate(clammisPriceTag3, vector, Quaternion.identity);
								InstanceclammisPriceTag3.position = InstanceclammisPriceTag3.position - new Vector3(0, 0, InstanceclammisPriceTag3.position.z - (-4));
								
							}
							Debug.Log (sceneLevel);
							// Checked outside the else-if chain, so it runs in the same click
							// whose purchase brings sceneLevel to 3.
							if (sceneLevel == 3)
							{
								(((SpriteRenderer)(instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))))).sprite = clammislvl3;
								// Removing the button's BoxCollider stops raycasts from hitting
								// it, so no further upgrade can be bought after the third.
								Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));
								
									vector = new Vector3(0.7f, -0.02f);
									vector = Camera.main.ViewportToWorldPoint(vector);
									// The end-of-level light goes just below the bottom edge, at
									// viewport (0.7, -0.02), under the clam's x, and is rotated 90
									// degrees about x.
									instanceendOflevelLight = Instantiate(endOflevelLightprefab, vector, Quaternion.identity);
									instanceendOflevelLight.Rotate(90, 0, 0);
									// The pearl appears 0.02 world units below the clam's centre,
									// with z forced to 4, in front of the clam at 6.
									vector = new Vector3(instanceClammis.transform.position.x, (instanceClammis.transform.position.y - 0.02f) );
									InstancePerlPrefab = Instantiate(perlPrefab, vector, Quaternion.identity);
									InstancePerlPrefab.position = InstancePerlPrefab.position - new Vector3(0, 0, InstancePerlPrefab.position.z - 4);

							}
						}
				}else if (hit.transform.tag == "vicshopbutton")
				{
					
					// Each button tag loads one scene by name.
					Application.LoadLevel("UnlockPetsScene");
					
				}else if (hit.transform.tag == "viclevelbutton")
				{
					
					Application.LoadLevel("ChooseLevelScene");
					
				}else if (hit.transform.tag == "vicrestartbutton")
				{
					
					Application.LoadLevel("level1");
					
				}else if (hit.transform.tag == "vicmenubutton")
				{
					
					Application.LoadLevel("MainMenu");
					
				}
				
			}
		}
	}
				/// <summary>
				/// Picks the pufferfish prefab from pufferType: 1 uses the first, 2 the second, 3
				/// to 5 the third, and 6 or more the fourth. Each picked branch draws a fresh
				/// random viewport position and forces z to -5.
				/// </summary>
				public virtual void spawnPufferfish()
	{
			if (pufferType >= 6){
				randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
				randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
				vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabPufferfish = Instantiate(prefabPufferfish4, vector, Quaternion.identity);
				instanceprefabPufferfish.position = instanceprefabPufferfish.position
					- new Vector3(0, 0, instanceprefabPufferfish.position.z - (-5));
			}
			if (pufferType == 3 || pufferType == 4 || pufferType == 5 )
			{
				randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
				randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
				vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabPufferfish = Instantiate(prefabPufferfish3, vector, Quaternion.identity);
				instanceprefabPufferfish.position = instanceprefabPufferfish.position
					- new Vector3(0, 0, instanceprefabPufferfish.position.z - (-5));
			}
			if (pufferType == 2)
			{
				randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
				randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
				vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabPufferfish = Instantiate(prefabPufferfish2, vector, Quaternion.identity);
				instanceprefabPufferfish.position = instanceprefabPufferfish.position - new Vector3(0, 0, instanceprefabPufferfish.position.z - (-5));
			}
			if (pufferType == 1)
			{
				randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
				randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
				vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabPufferfish = Instantiate(prefabPufferfish, vector, Quaternion.identity);
				instanceprefabPufferfish.position = instanceprefabPufferfish.position
					- new Vector3(0, 0, instanceprefabPufferfish.position.z - (-5));
			}
		}
	
		/// <summary>
		/// One position is drawn for both cases; wave counts of 2 or more use the second deepfish
		/// prefab, lower ones the first, and z is forced to -8.
		/// </summary>
		public virtual void spawnDeepfishBlack()
	{
		randomXDeepfishBlackSpawn = Random.Range(MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn);
		randomYDeepfishBlackSpawn = Random.Range(MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn);
		vector = new Vector2(randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
		vector = Camera.main.ViewportToWorldPoint(vector);
		
			if (deepfishBlackType >= 2){
			instanceprefabDeepfishBlack = Instantiate(prefabDeepfishBlack2, vector, Quaternion.identity);
			instanceprefabDeepfishBlack.position = instanceprefabDeepfishBlack.position - new Vector3(0, 0, instanceprefabDeepfishBlack.position.z - (-8));
		}else{
			instanceprefabDeepfishBlack = Instantiate(prefabDeepfishBlack, vector, Quaternion.identity);
			instanceprefabDeepfishBlack.position = instanceprefabDeepfishBlack.position - new Vector3(0, 0, instanceprefabDeepfishBlack.position.z - (-8));
		}
	}
		/// <summary>
		/// Tiger shark variant by sharkTypeT: 1 uses the first prefab, 2 the second, 3 to 5 the
		/// third, and 6 or more the fourth. Subtracting z sets z to 0.
		/// </summary>
		public virtual void spawnTigerShark(){
			
		randomXTigerSharkSpawn = Random.Range(MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
		randomYTigerSharkSpawn = Random.Range(MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
		vector = new Vector2(randomXTigerSharkSpawn, randomYTigerSharkSpawn);
		vector = Camera.main.ViewportToWorldPoint(vector);
			if( sharkTypeT == 1){
				instanceTigerShark = Instantiate(prefabTigerShark, vector, Quaternion.identity);
				instanceTigerShark.position = instanceTigerShark.position - new Vector3(0, 0, instanceTigerShark.position.z);
				
			} 
			if( sharkTypeT == 2){
				instanceTigerShark = Instantiate(prefabTigerShark2, vector, Quaternion.identity);
					instanceTigerShark.position = instanceTigerShark.position - new Vector3(0, 0, instanceTigerShark.position.z);
			}
			if( sharkTypeT == 3 || sharkTypeT == 4 || sharkTypeT == 5){
				instanceTigerShark = Instantiate(prefabTigerShark3, vector, Quaternion.identity);
				instanceTigerShark.position = instanceTigerShark.position - new Vector3(0, 0, instanceTigerShark.position.z);
			}
		
			if( sharkTypeT >= 6){
				instanceTigerShark = Instantiate(prefabTigerShark4, vector, Quaternion.identity);
				instanceTigerShark.position = instanceTigerShark.position - new Vector3(0, 0, instanceTigerShark.position.z);
			}
			
	}
	/// <summary>
	/// Spawns a burst of squids whose size grows with SquidType: 5 for 1–2, 8 for 3–6 and 11 for 7
	/// or more. Each squid gets its own random viewport position, z -5 and a 90-degree turn about
	/// z.
	/// </summary>
	public virtual void spawnEvilSquid(){
		

		if (SquidType == 1 || SquidType == 2){
			for(var x = 0; x < 5; x++){
				randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
				randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabEvilSquid = Instantiate (prefabEvilSquid, vector, Quaternion.identity);
				instanceprefabEvilSquid.position = instanceprefabEvilSquid.position
				- new Vector3(0, 0, instanceprefabEvilSquid.position.z - (-5));
					instanceprefabEvilSquid.Rotate(0, 0, 90);
			}
		}
			if( SquidType == 3 || SquidType == 4 || SquidType == 5 || SquidType == 6){
				for(var y = 0; y < 8; y++){
				randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
				randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabEvilSquid = Instantiate (prefabEvilSquid, vector, Quaternion.identity);
				instanceprefabEvilSquid.position = instanceprefabEvilSquid.position
				- new Vector3(0, 0, instanceprefabEvilSquid.position.z - (-5));
					instanceprefabEvilSquid.Rotate(0, 0, 90);
			}
		}
			if( SquidType >= 7){
				for(var z = 0; z < 11; z++){
						randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
						randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
						vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
						vector = Camera.main.ViewportToWorldPoint(vector);
						instanceprefabEvilSquid = Instantiate (prefabEvilSquid, vector, Quaternion.identity);
						instanceprefabEvilSquid.position = instanceprefabEvilSquid.position
						- new Vector3(0, 0, instanceprefabEvilSquid.position.z - (-5));
						instanceprefabEvilSquid.Rotate(0, 0, 90);
				}
		}	
			
	}
	/// <summary>
	/// Bomber shark variant by sharkType, using the same 1, 2, 3–5, 6+ split as the tiger sharks;
	/// each branch draws its own position and forces z to 0.
	/// </summary>
	public virtual void spawnBomberShark(){
		
		if (sharkType == 1){
			
			randomXBomberSharkSpawn = Random.Range(MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn);
			randomYBomberSharkSpawn = Random.Range(MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn);
			vector = new Vector2(randomXBomberSharkSpawn, randomYBomberSharkSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceBomberShark = Instantiate(BomberShark, vector, Quaternion.identity);
			instanceBomberShark.position = instanceBomberShark.position
				- new Vector3(0, 0, instanceBomberShark.position.z);
			
		} 
		if (sharkType == 2){
			
			randomXBomberSharkSpawn = Random.Range(MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn);
			randomYBomberSharkSpawn = Random.Range(MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn);
			vector = new Vector2(randomXBomberSharkSpawn, randomYBomberSharkSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceBomberShark = Instantiate(BomberShark2, vector, Quaternion.identity);
			instanceBomberShark.position = instanceBomberShark.position
				- new Vector3(0, 0, instanceBomberShark.position.z);
			
		}
		if (sharkType == 3 || sharkType == 4 || sharkType == 5){
			
			randomXBomberSharkSpawn = Random.Range(MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn);
			randomYBomberSharkSpawn = Random.Range(MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn);
			vector = new Vector2(randomXBomberSharkSpawn, randomYBomberSharkSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceBomberShark = Instantiate(BomberShark3, vector, Quaternion.identity);
			instanceBomberShark.position = instanceBomberShark.position
				- new Vector3(0, 0, instanceBomberShark.position.z);
			
		}
		if (sharkType >= 6){
			
			randomXBomberSharkSpawn = Random.Range(MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn);
			randomYBomberSharkSpawn = Random.Range(MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn);
			vector = new Vector2(randomXBomberSharkSpawn, randomYBomberSharkSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceBomberShark = Instantiate(BomberShark4, vector, Quaternion.identity);
			instanceBomberShark.position = instanceBomberShark.position
				- new Vector3(0, 0, instanceBomberShark.position.z);
			
		}
		
	}

	/// <summary>
	/// Places bubbles at whatever vector holds, which Update sets just before calling.
	/// </summary>
	public virtual void spawnRandomBubbles()
	{
		Instantiate (prefabBubbles, vector, Quaternion.identity);
	}
	
	public virtual void  Main (){}
}
