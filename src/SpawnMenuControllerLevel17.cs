/*
 * Runs one scene's enemy waves, ambient bubbles and a three-step clam upgrade bought with gold,
 * all from a single MonoBehaviour. Start places the background, buttons, first price tag and clam,
 * and draws the first delay for each of three enemy timers. Update then advances those timers
 * every frame, shows a danger warning shortly before any timer fires, and calls the matching spawn
 * method, which reads its wave counter to pick the prefab and the count. Mouse clicks are raycast
 * into the scene and routed by the hit object's tag either to the upgrade logic or to a scene
 * load. Every placement goes through the shared vector field and a viewport-to-world conversion,
 * so each step writes vector just before reading it.
 */
using UnityEngine;

[System.Serializable]
public class SpawnMenuControllerLevel17 : MonoBehaviour
{
	public AudioClip onUpgradeClickSound;
	
	/// <summary>
	/// Prefab for the looping danger sound object; while a warning is active, one instance is held
	/// in instancedangerLoopSound.
	/// </summary>
	public Transform dangerLoopSound;
	public AudioClip perlAppearSound;
	private Transform instancedangerLoopSound;
		
	public AudioClip SpawnEnemySound;
	
	public Sprite clammisButtonLvl2;
	public Sprite clammisButtonLvl3;
	
	/// <summary>
	/// Overwritten in Start with the Animator found on the background instance; its "Danger"
	/// integer is 1 during a warning and is set back to 0 when a wave spawns.
	/// </summary>
	public Animator animationBG;
	
	public Transform DangerText;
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
	/// Number of clam upgrades bought so far: reset to 0 in Start, raised by one per purchase, with
	/// 3 as the final stage.
	/// </summary>
	public int sceneLevel;
	/// <summary>
	/// Gold price of the next upgrade; it is replaced by goldScoreLimitLvl2 after the first
	/// purchase and by goldScoreLimitLvl3 after the second.
	/// </summary>
	public int goldScoreLimit;
	public int goldScoreLimitLvl2;
	public int goldScoreLimitLvl3;
	
	public Transform prefabBubbles;
	public float randomBubbleTimer;
	
	public Transform prefabTigerShark;
	/// <summary>
	/// Shark wave counter, starting from its Inspector value; spawnTigerShark reads it to choose a
	/// prefab, and Update raises it by one after each shark wave.
	/// </summary>
	public int sharkType;
	public Transform prefabTigerShark2;
	public Transform prefabTigerShark3;
	public Transform prefabTigerShark4;
	public Transform prefabTigerShark5;
	private Transform instanceTigerShark;
	/// <summary>
	/// Seconds since the last shark wave, compared each frame against RandomTigerSharkSpawnTime,
	/// which is drawn from the min/max pair below.
	/// </summary>
	public float RandomTigerSharkSpawnCounter;
	public float RandomTigerSharkSpawnTime;
	public float minTigerSharkSpawn;
	public float maxTigerSharkSpawn;
	public float randomXTigerSharkSpawn;
	public float randomYTigerSharkSpawn;
	/// <summary>
	/// The min/max X and Y bounds are viewport fractions, where 0 to 1 spans the screen, because
	/// the drawn values go through ViewportToWorldPoint.
	/// </summary>
	public float MinRandomXTigerSharkSpawn;
	public float MaxRandomXTigerSharkSpawn;
	public float MinRandomYTigerSharkSpawn;
	public float MaxRandomYTigerSharkSpawn;
	
	public Transform prefabEvilSquid;
	public Transform prefabEvilSquid2;
	private Transform instanceprefabEvilSquid;
	/// <summary>
	/// Squid wave counter; spawnEvilSquid reads it before Update raises it.
	/// </summary>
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
	
	public Transform prefabDeepfishBlack;
	public Transform prefabDeepfishBlack2;
	public Transform prefabDeepfishBlack3;
	public Transform prefabDeepfishBlack4;
	/// <summary>
	/// Deepfish wave counter; a value of 0 or below makes spawnDeepfishBlack create nothing.
	/// </summary>
	public int deepfishBlackType;
	private Transform instanceprefabDeepfishBlack;
	public float RandomDeepfishBlackSpawnCounter;
	public float RandomDeepfishBlackSpawnTime;
	public float minDeepfishBlackSpawn;
	public float maxDeepfishBlackSpawn;
	public float randomXDeepfishBlackSpawn;
	public float randomYDeepfishBlackSpawn;
	public float MinRandomXDeepfishBlackSpawn;
	public float MaxRandomXDeepfishBlackSpawn;
	public float MinRandomYDeepfishBlackSpawn;
	public float MaxRandomYDeepfishBlackSpawn;
	
	public Transform prefabSpawnFish;
	
	/// <summary>
	/// Scratch position shared by every placement and by spawnRandomBubbles. Because it is a
	/// Vector2 it drops z, so ViewportToWorldPoint receives z = 0 and instances are created at z 0.
	/// That is why most instantiations then rewrite position with an explicit depth.
	/// </summary>
	public Vector2 vector;
	
	/// <summary>
	/// Reused on each click for the screen-point ray and its first hit.
	/// </summary>
	private Ray ray;
	
	private RaycastHit hit;
	
	/// <summary>
	/// Builds the scene layout and seeds the enemy timers. Positions are viewport fractions
	/// converted to world space and then given explicit depths: the background is pushed 10 along
	/// z, the buttons and first price tag sit at -8, and the clam sits at 6.
	/// </summary>
	public void  Start (){
		sceneLevel = 0;
		
		randomBubbleTimer = 0;
		// Static fish count held on another class, zeroed for this scene.
		SpawnTheMenu.fishCount = 0;
		
		vector = new Vector3(0.5f,0.5f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceBG = (Transform) Instantiate(prefabBG, vector, Quaternion.identity);
		// Translate works in local space; with the identity rotation this moves the background +10
		// on world z.
		instanceBG.transform.Translate(0,0,10);
		// Searches the background and its children for the first Animator.
		animationBG = (Animator) instanceBG.GetComponentInChildren(typeof(Animator));
		
		vector = new Vector3(0.07f,0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstancenoobifshButton = (Transform) Instantiate(noobifshButton, vector, Quaternion.identity);
		InstancenoobifshButton.position = new Vector3(InstancenoobifshButton.position.x, InstancenoobifshButton.position.y, -8);
		
		vector = new Vector3(0.31f,0.85f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisButton = (Transform) Instantiate(clammisButton, vector, Quaternion.identity);
		InstanceclammisButton.position = new Vector3(InstanceclammisButton.position.x, InstanceclammisButton.position.y, -8);
		
		vector = new Vector3(0.31f,0.96f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		InstanceclammisPriceTag1 = (Transform) Instantiate(clammisPriceTag1, vector, Quaternion.identity);
		InstanceclammisPriceTag1.position = new Vector3(InstanceclammisPriceTag1.position.x, InstanceclammisPriceTag1.position.y, -8);
		
		// Random.Range with float arguments includes both ends, so an equal min and max give
		// exactly that value.
		RandomSquidSpawnTime= Random.Range (minSquidSpawn, maxSquidSpawn);
		RandomTigerSharkSpawnTime= Random.Range (minTigerSharkSpawn, maxTigerSharkSpawn);
		RandomDeepfishBlackSpawnTime = Random.Range (minDeepfishBlackSpawn, maxDeepfishBlackSpawn);
		
		vector = new Vector2(0.7f,0.1f);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceClammis = (Transform) Instantiate(prefabClammis, vector, Quaternion.identity);
		instanceClammis.position = new Vector3(instanceClammis.position.x, instanceClammis.position.y, 6);
		
	}
	
	/// <summary>
	/// Advances the three enemy timers and the bubble timer by the frame's elapsed time, handles
	/// the warning, fires any waves that are due, and processes clicks.
	/// </summary>
	public void  Update (){
		RandomTigerSharkSpawnCounter += Time.deltaTime;
		RandomDeepfishBlackSpawnCounter += Time.deltaTime;
		RandomSquidSpawnCounter += Time.deltaTime;

		
		randomBubbleTimer += Time.deltaTime;
		
		// The warning window opens 3 seconds before any timer fires. For example, with
		// RandomSquidSpawnTime at 20 it starts when the squid counter reaches 17. The null checks
		// below keep a single warning text and a single loop sound, however many frames or timers
		// overlap.
		if (RandomTigerSharkSpawnCounter >= (RandomTigerSharkSpawnTime-3) || RandomDeepfishBlackSpawnCounter >= (RandomDeepfishBlackSpawnTime-3) ||
		    RandomSquidSpawnCounter >= (RandomSquidSpawnTime-3)) {
			animationBG.SetInteger("Danger",1);
			
			if (instanceDangerText == null) {
				vector = new Vector2(0.5f,0.3f);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceDangerText = (Transform) Instantiate(DangerText, vector,  Quaternion.identity);
				instanceDangerText.position = new Vector3(instanceDangerText.position.x, instanceDangerText.position.y, -7);
			}
			
			
			if (instancedangerLoopSound == null) {
				vector = new Vector2(0.5f,0.5f);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instancedangerLoopSound = (Transform) Instantiate(dangerLoopSound, vector, Quaternion.identity);
				}
		}
		
		
		// Shark wave: clears the warning, spawns using the current sharkType, then raises the
		// counter so the next wave uses the next prefab tier.
		if (RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime) {
			animationBG.SetInteger("Danger",0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnTigerShark();
			sharkType++;
			
			// When the raised counter is 2, the next interval is fixed at 60 seconds, and from 3
			// on it is 65, since min equals max; before that the Inspector range applies.
			if (sharkType==2) {
				minTigerSharkSpawn = 60;
				maxTigerSharkSpawn = 60;
			}
			if (sharkType>=3) {
				minTigerSharkSpawn = 65;
				maxTigerSharkSpawn = 65;
			}
			
			// Drawing a new delay and resetting the counter to 0 restarts the cycle, and the
			// warning reappears 3 seconds before this new delay.
			RandomTigerSharkSpawnTime= Random.Range (minTigerSharkSpawn, maxTigerSharkSpawn);
			RandomTigerSharkSpawnCounter = 0;
		}
		
			
		if (RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime) {
			animationBG.SetInteger("Danger",0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnDeepfishBlack();
			deepfishBlackType++;
			
			// Deepfish checks only for 2 and 3, so from 4 on the interval stays at the 65 seconds
			// set on the earlier wave.
			if (deepfishBlackType==2) {
				minDeepfishBlackSpawn = 60;
				maxDeepfishBlackSpawn = 60;
			}
			if (deepfishBlackType==3) {
				minDeepfishBlackSpawn = 65;
				maxDeepfishBlackSpawn = 65;
			}
			
			RandomDeepfishBlackSpawnTime = Random.Range (minDeepfishBlackSpawn, maxDeepfishBlackSpawn);
			RandomDeepfishBlackSpawnCounter = 0;
		}

		
		if (RandomSquidSpawnCounter >= RandomSquidSpawnTime) {
			animationBG.SetInteger("Danger",0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnEvilSquid();
			// Same pattern for squids: the counter is raised after spawning, so spawnEvilSquid
			// sees the value from before the increment.
			SquidType++;
			
			if (SquidType==2) {
				minSquidSpawn = 60;
				maxSquidSpawn = 60;
			}
			if (SquidType==3) {
				minSquidSpawn = 65;
				maxSquidSpawn = 65;
			}
			
			RandomSquidSpawnTime= Random.Range (minSquidSpawn, maxSquidSpawn);
			RandomSquidSpawnCounter = 0;
		}
		
		// Every 10 seconds this picks a random point in the lower band of the view (x 0.2 to 0.8,
		// y 0.15 to 0.25). spawnRandomBubbles reads vector, so vector must be set just before the
		// call.
		if (randomBubbleTimer >= 10) {
			randomBubbleTimer = 0;
			float x = Random.Range (0.2f,0.8f);
			float y = Random.Range (0.15f,0.25f);
			vector = new Vector2 (x,y);
			vector = Camera.main.ViewportToWorldPoint(vector);
			spawnRandomBubbles();
		}
		
		// On a left-button press, casts a ray from the cursor through the main camera and acts on
		// the tag of the first 3D collider hit.
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
									
			if (Physics.Raycast(ray, out hit))
			{
				// Upgrade purchase: the price is deducted and sceneLevel raised only when
				// GoldScore.playersGold covers goldScoreLimit. For example, with a limit of 100
				// and 250 gold, sceneLevel becomes 1, gold drops to 150, and the next price
				// becomes goldScoreLimitLvl2.
				if (hit.transform.tag=="UpgradeClam") {
					Debug.Log (sceneLevel);
					if (GoldScore.playersGold >= goldScoreLimit) {
						sceneLevel = sceneLevel + 1;
						
						GoldScore.playersGold -= goldScoreLimit;
										
						// The first purchase swaps the button sprite and replaces price tag 1 with
						// tag 2 at the same viewport spot, at depth -4.
						if (sceneLevel==1) {
							// GetComponentInChildren finds the first SpriteRenderer on the button
							// or its children; GetComponent then returns the SpriteRenderer on
							// that same object.
							InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammisButtonLvl2;
							goldScoreLimit = goldScoreLimitLvl2;
							
							Destroy(InstanceclammisPriceTag1.gameObject);
							
							vector = new Vector3(0.31f,0.96f);
							vector = Camera.main.ViewportToWorldPoint(vector);
							InstanceclammisPriceTag2 = (Transform) Instantiate(clammisPriceTag2, vector, Quaternion.identity);
							InstanceclammisPriceTag2.position = new Vector3(InstanceclammisPriceTag2.position.x, InstanceclammisPriceTag2.position.y, -4);
						}
						else if (sceneLevel==2) {
							InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammisButtonLvl3;
							instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammislvl2;	
							goldScoreLimit = goldScoreLimitLvl3;
							
							Destroy(InstanceclammisPriceTag2.gameObject);
							
							vector = new Vector3(0.31f,0.96f);
							vector = Camera.main.ViewportToWorldPoint(vector);
							InstanceclammisPriceTag3 = (Transform) Instantiate(clammisPriceTag3, vector, Quaternion.identity);
							InstanceclammisPriceTag3.position = new Vector3(InstanceclammisPriceTag3.position.x, InstanceclammisPriceTag3.position.y, -4);
						}
			
						Debug.Log (sceneLevel);
					}
					// This check sits outside the gold check, so it runs on every UpgradeClam hit
					// once sceneLevel is 3. The clam takes its final sprite, and the button loses
					// its BoxCollider so raycasts can no longer hit that collider. A light appears
					// just below the bottom edge of the view at the clam's starting x fraction,
					// and a pearl is placed 0.02 units below the clam at depth 4.
					if (sceneLevel==3) {
						instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammislvl3;
						
						Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));
						
						
						vector = new Vector3(0.7f,-0.02f);
						vector = Camera.main.ViewportToWorldPoint(vector);
						instanceendOflevelLight = (Transform) Instantiate(endOflevelLightprefab, vector, Quaternion.identity);
						// Rotates the light 90 degrees about x, tipping its local axes.
						instanceendOflevelLight.Rotate(90,0,0);
					
						// Assigned to a Vector2 again, so the pearl's z stays 0 until the next
						// lines set it.
						vector = new Vector3(instanceClammis.transform.position.x,instanceClammis.transform.position.y - .02f);
						InstancePerlPrefab = (Transform) Instantiate(perlPrefab, vector, Quaternion.identity);
						InstancePerlPrefab.position = new Vector3(InstancePerlPrefab.position.x, InstancePerlPrefab.position.y, 4);
						}
				}
				
				else if (hit.transform.tag=="vicshopbutton") {
					Application.LoadLevel("UnlockPetsScene");
				}
				else if (hit.transform.tag=="viclevelbutton") {
					Application.LoadLevel("ChooseLevelScene");
				}
				else if (hit.transform.tag=="vicrestartbutton") {
					Application.LoadLevel("level1");
				}	
				else if (hit.transform.tag=="vicmenubutton") {
					Application.LoadLevel("MainMenu");
				}
			}
		}
	}
	
	/// <summary>
	/// Spawns two deepfish at random viewport points at depth 0, with the prefab picked by
	/// deepfishBlackType: 1, 2 and 3 map to the first three prefabs, and anything above 3 maps to
	/// the fourth.
	/// </summary>
	public void  spawnDeepfishBlack (){
		if (deepfishBlackType == 1) {
	
			for (int i=0; i < 2; i++) {
				randomXDeepfishBlackSpawn = Random.Range (MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn);
				randomYDeepfishBlackSpawn = Random.Range (MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn);
				vector = new Vector2(randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabDeepfishBlack = (Transform) Instantiate(prefabDeepfishBlack, vector, Quaternion.identity);
				instanceprefabDeepfishBlack.position = new Vector3(instanceprefabDeepfishBlack.position.x, instanceprefabDeepfishBlack.position.y, 0);
			}
		}
		
		if (deepfishBlackType == 2) {
	
			for (int i=0; i < 2; i++) {
				randomXDeepfishBlackSpawn = Random.Range (MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn);
				randomYDeepfishBlackSpawn = Random.Range (MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn);
				vector = new Vector2(randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabDeepfishBlack = (Transform) Instantiate(prefabDeepfishBlack2, vector, Quaternion.identity);
				instanceprefabDeepfishBlack.position = new Vector3(instanceprefabDeepfishBlack.position.x, instanceprefabDeepfishBlack.position.y, 0);
			}
		}
		
		if (deepfishBlackType == 3) {
	
			for (int i=0; i < 2; i++) {
				randomXDeepfishBlackSpawn = Random.Range (MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn);
				randomYDeepfishBlackSpawn = Random.Range (MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn);
				vector = new Vector2(randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabDeepfishBlack = (Transform) Instantiate(prefabDeepfishBlack3, vector, Quaternion.identity);
				instanceprefabDeepfishBlack.position = new Vector3(instanceprefabDeepfishBlack.position.x, instanceprefabDeepfishBlack.position.y, 0);
			}
		}
		
		if (deepfishBlackType > 3) {
	
			for (int i=0; i < 2; i++) {
				randomXDeepfishBlackSpawn = Random.Range (MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn);
				randomYDeepfishBlackSpawn = Random.Range (MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn);
				vector = new Vector2(randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabDeepfishBlack = (Transform) Instantiate(prefabDeepfishBlack4, vector, Quaternion.identity);
				instanceprefabDeepfishBlack.position = new Vector3(instanceprefabDeepfishBlack.position.x, instanceprefabDeepfishBlack.position.y, 0);
			}
		}

	}
	
	/// <summary>
	/// The squid count grows with SquidType. Every call ends with one prefabEvilSquid. Before that,
	/// types 2 and 3 add one more of that prefab, types 4 to 6 add two of prefabEvilSquid2, and
	/// types 7 and up add four. A wave therefore holds 1, 2, 3 or 5 squids, each at depth -5 and
	/// turned 90 degrees about z.
	/// </summary>
	public void  spawnEvilSquid (){
		
		if (SquidType == 2 || SquidType == 3) {
			randomXSquidhSpawn = Random.Range (MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
			randomYSquidSpawn = Random.Range (MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
			vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceprefabEvilSquid = (Transform) Instantiate(prefabEvilSquid, vector, Quaternion.identity);
			instanceprefabEvilSquid.position = new Vector3(instanceprefabEvilSquid.position.x, instanceprefabEvilSquid.position.y, -5);
			instanceprefabEvilSquid.Rotate(0,0,90);
		}
		
		
		if (SquidType == 4 || SquidType == 5 || SquidType == 6) {
			for (int i=0; i < 2; i++) {
				randomXSquidhSpawn = Random.Range (MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
				randomYSquidSpawn = Random.Range (MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabEvilSquid = (Transform) Instantiate(prefabEvilSquid2, vector, Quaternion.identity);
				instanceprefabEvilSquid.position = new Vector3(instanceprefabEvilSquid.position.x, instanceprefabEvilSquid.position.y, -5);
				instanceprefabEvilSquid.Rotate(0,0,90);
			}
		}
		
		if (SquidType >= 7) {
			for (int i=0; i < 4; i++) {
				randomXSquidhSpawn = Random.Range (MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
				randomYSquidSpawn = Random.Range (MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceprefabEvilSquid = (Transform) Instantiate(prefabEvilSquid2, vector, Quaternion.identity);
				instanceprefabEvilSquid.position = new Vector3(instanceprefabEvilSquid.position.x, instanceprefabEvilSquid.position.y, -5);
				instanceprefabEvilSquid.Rotate(0,0,90);
			}
			
		}
		
		// This final squid spawns whatever SquidType holds.
		randomXSquidhSpawn = Random.Range (MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
		randomYSquidSpawn = Random.Range (MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
		vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
		vector = Camera.main.ViewportToWorldPoint(vector);
		instanceprefabEvilSquid = (Transform) Instantiate(prefabEvilSquid, vector, Quaternion.identity);
		instanceprefabEvilSquid.position = new Vector3(instanceprefabEvilSquid.position.x, instanceprefabEvilSquid.position.y, -5);
		instanceprefabEvilSquid.Rotate(0,0,90);
	}
	
	/// <summary>
	/// Spawns two sharks at random viewport points at depth 0, with the prefab chosen by sharkType:
	/// 1 gives the first, 2 the second, 3 to 5 the third, 6 the fourth, and 7 and up the fifth.
	/// Zero or a negative value spawns none.
	/// </summary>
	public void  spawnTigerShark (){
		if (sharkType == 1) {
			for (int i=0; i < 2; i++) {
				randomXTigerSharkSpawn = Random.Range (MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
				randomYTigerSharkSpawn = Random.Range (MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
				vector = new Vector2(randomXTigerSharkSpawn, randomYTigerSharkSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceTigerShark = (Transform) Instantiate(prefabTigerShark, vector, Quaternion.identity);
				instanceTigerShark.position = new Vector3(instanceTigerShark.position.x, instanceTigerShark.position.y, 0);
			}
		}
			
		if (sharkType == 2) {
			for (int i=0; i < 2; i++) {
				randomXTigerSharkSpawn = Random.Range (MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
				randomYTigerSharkSpawn = Random.Range (MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
				vector = new Vector2(randomXTigerSharkSpawn, randomYTigerSharkSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceTigerShark = (Transform) Instantiate(prefabTigerShark2, vector, Quaternion.identity);
				instanceTigerShark.position = new Vector3(instanceTigerShark.position.x, instanceTigerShark.position.y, 0);
			}
		}
		if (sharkType == 3 || sharkType == 4 || sharkType == 5) {
			for (int i=0; i < 2; i++) {
				randomXTigerSharkSpawn = Random.Range (MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
				randomYTigerSharkSpawn = Random.Range (MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
				vector = new Vector2(randomXTigerSharkSpawn, randomYTigerSharkSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceTigerShark = (Transform) Instantiate(prefabTigerShark3, vector, Quaternion.identity);
				instanceTigerShark.position = new Vector3(instanceTigerShark.position.x, instanceTigerShark.position.y, 0);
			}
		}
		if (sharkType == 6) {
			for (int i=0; i < 2; i++) {
				randomXTigerSharkSpawn = Random.Range (MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
				randomYTigerSharkSpawn = Random.Range (MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
				vector = new Vector2(randomXTigerSharkSpawn, randomYTigerSharkSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceTigerShark = (Transform) Instantiate(prefabTigerShark4, vector, Quaternion.identity);
				instanceTigerShark.position = new Vector3(instanceTigerShark.position.x, instanceTigerShark.position.y, 0);
			}
		}
		
		if (sharkType >= 7) {
			for (int i=0; i < 2; i++) {
				randomXTigerSharkSpawn = Random.Range (MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
				randomYTigerSharkSpawn = Random.Range (MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);
				vector = new Vector2(randomXTigerSharkSpawn, randomYTigerSharkSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceTigerShark = (Transform) Instantiate(prefabTigerShark5, vector, Quaternion.identity);
				instanceTigerShark.position = new Vector3(instanceTigerShark.position.x, instanceTigerShark.position.y, 0);
			}
		}
		
	}
	
	/// <summary>
	/// Places one bubble prefab at whatever vector holds, so the caller must set vector first.
	/// </summary>
	public void  spawnRandomBubbles (){
		
		Instantiate(prefabBubbles, vector, Quaternion.identity);
		
	}
}
