/*
 * Runs a level scene. On start it places the background, the spawn and clam-upgrade buttons, the
 * first price tag and the clam from viewport coordinates. Each frame it advances three enemy
 * timers (squid, pufferfish, deepfish drag) and a bubble timer. Three seconds before any enemy
 * timer expires it raises a danger state on the background animator and spawns a warning text and
 * loop sound; when a timer expires it clears that warning, spawns the enemy and draws the next
 * interval. Mouse clicks are raycast to buy clam upgrades with the shared gold score or to load
 * other scenes, and the vector field serves as shared scratch space that spawn methods read after
 * the caller writes it.
 */
using UnityEngine;

[System.Serializable]
public class SpawnMenuControllerLevel7 : MonoBehaviour{
		public AudioClip onUpgradeClickSound;
		/// <summary>
		/// Prefab instantiated while the danger warning is up; the instance is kept in
		/// instancedangerLoopSound so only one exists at a time and it can be destroyed when an
		/// enemy arrives.
		/// </summary>
		public Transform dangerLoopSound;
		private Transform instancedangerLoopSound;
		public AudioClip perlAppearSound;
		public AudioClip SpawnEnemySound;
		public bool deepFishLevel;
		public Sprite clammisButtonLvl2;
		public Sprite clammisButtonLvl3;
		/// <summary>
		/// Taken from the spawned background in Start; its Danger integer is set to 1 during a
		/// warning and back to 0 when an enemy spawns.
		/// </summary>
		public Animator animationBG;
		public Transform DangerText;
		private Transform instanceDangerText;
		//spawn menu button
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
		
		public Transform  clammisPriceTag1;
		private Transform  InstanceclammisPriceTag1;
		public Transform  clammisPriceTag2;
		private Transform InstanceclammisPriceTag2;
		public Transform  clammisPriceTag3;
		private Transform InstanceclammisPriceTag3;
		
		public Transform perlPrefab;
		private Transform InstancePerlPrefab;
		public Transform endOflevelLightprefab;
		private Transform instanceendOflevelLight;
		
		//The upgrades of the clam, as the sceneLevel goes
		//up it is reflected on the amount of gold needed, and the art
		//shown on the spawned clam
		
		public int sceneLevel;
		/// <summary>
		/// Gold cost of the next clam upgrade; it is replaced by goldScoreLimitLvl2 after the first
		/// purchase and by goldScoreLimitLvl3 after the second, so the inspector value is the first
		/// price.
		/// </summary>
		public int goldScoreLimit;
		public int goldScoreLimitLvl2;
		public int goldScoreLimitLvl3;
		
		//Background bubbles
		public Transform prefabBubbles;
	    public float randomBubbleTimer;
		
		//Deepfish stuff
		public Transform prefabDeepfishDrag;
		private Transform instanceprefabDeepfishDrag;
		
		/// <summary>
		/// Seconds since the last deepfish drag spawn, compared each frame with
		/// RandomDeepfishDragSpawnTime, which is drawn between the min and max below.
		/// </summary>
		public float RandomDeepfishDragSpawnCounter;
		public float RandomDeepfishDragSpawnTime;
		
		public float minDeepfishDragSpawn; 
		public float maxDeepfishDragSpawn;
	
		
		public float randomXDeepfishDragSpawn;
		public float randomYDeepfishDragSpawn;
	
		/// <summary>
		/// Viewport fractions (0 to 1 across the screen) for the spawn point, since they are passed
		/// through ViewportToWorldPoint; the pufferfish and squid min/max fields work the same way.
		/// </summary>
		public float MinRandomXDeepfishDragSpawn; 
		public float MaxRandomXDeepfishDragSpawn; 
		
		public float MinRandomYDeepfishDragSpawn;
		public float MaxRandomYDeepfishDragSpawn;
		
		public Transform prefabPufferfish;
		public Transform prefabPufferfish2;
		
		/// <summary>
		/// Counts pufferfish spawns; Update uses it to change later intervals and spawnPufferfish
		/// switches to prefabPufferfish2 once it reaches 3. It is not reset in Start, so it begins
		/// at its inspector value.
		/// </summary>
		public int pufferType;
		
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
		
		//Evil Squid
		public Transform prefabEvilSquid;
		
		
		/// <summary>
		/// Counts squid spawns; Update uses it to change later intervals, and at 4 or more
		/// spawnEvilSquid places two squids per spawn. It is not reset in Start.
		/// </summary>
		public int squidType;
		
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
		/// Shared scratch position, overwritten by nearly every step; spawnRandomBubbles reads it
		/// directly, so its value depends on what ran just before.
		/// </summary>
		public Vector2 vector;
		Ray ray;
		RaycastHit hit;
		
		public virtual void  Start (){
			sceneLevel=0;
			
			//spawn the BG
			randomBubbleTimer =0;
			// Resets the static fish counter on SpawnTheMenu, since static fields keep their value
			// across scene loads.
			SpawnTheMenu.fishCount =0;
			vector = new Vector2(0.5f,0.5f);
			// The Vector2 is widened to z 0 for ViewportToWorldPoint and the result is narrowed
			// back, dropping the world z, which is why each spawn below sets its own z after
			// instantiating.
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceBG= (Transform)Instantiate(prefabBG, vector, Quaternion.identity);		
			// With an identity rotation this moves the background to world z 10, behind the clam
			// at z 6 and the buttons at z -4.
			instanceBG.transform.Translate(0, 0, 10);
			//get this for the background animator
			animationBG	= (Animator)instanceBG.GetComponentInChildren(typeof(Animator));
			//spawn the noobfish button
			vector = new Vector2(0.07f,0.85f);
			vector = Camera.main.ViewportToWorldPoint(vector);

			InstancenoobifshButton= (Transform)Instantiate(noobifshButton, vector, Quaternion.identity);
			Vector3 noobifshButtonPosition = InstancenoobifshButton.position;
			// Buttons and price tags are each forced to z -4 after spawning so they share one
			// depth.
			noobifshButtonPosition.z = -4;
			InstancenoobifshButton.position = noobifshButtonPosition;
			
			//spawn the clam button
			vector = new Vector2(0.31f,0.85f);
			vector = Camera.main.ViewportToWorldPoint(vector);

			InstanceclammisButton= (Transform)Instantiate(clammisButton, vector, Quaternion.identity);
			Vector3 clammisButtonPosition = InstanceclammisButton.position;
			clammisButtonPosition.z = -4;
			InstanceclammisButton.position = clammisButtonPosition;
			
			//clam price tag
			
			vector = new Vector2(0.31f,0.96f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			InstanceclammisPriceTag1 = (Transform)Instantiate(clammisPriceTag1, vector, Quaternion.identity);
			Vector3 priceTag1Position = InstanceclammisPriceTag1.position;
			priceTag1Position.z = -4;
			InstanceclammisPriceTag1.position = priceTag1Position;
			
			// Only the first intervals are drawn here; later ones are redrawn in Update each time
			// a timer fires.
			RandomDeepfishDragSpawnTime = Random.Range(minDeepfishDragSpawn, maxDeepfishDragSpawn);
			RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
			RandomSquidSpawnTime= Random.Range(minSquidSpawn, maxSquidSpawn);
 
			
			//spawn the clam
			vector = new Vector2(0.7f, 0.1f);
			vector = Camera.main.ViewportToWorldPoint(vector);
			instanceClammis =(Transform)Instantiate(prefabClammis, vector, Quaternion.identity);
			Vector3 clammisPosition = instanceClammis.position;
			clammisPosition.z = 6;
			instanceClammis.position = clammisPosition;
		}
		
		public virtual void  Update (){
            // All four timers advance by frame time, so every interval and limit is in seconds.
            RandomPufferfishSpawnCounter += Time.deltaTime;
			RandomDeepfishDragSpawnCounter += Time.deltaTime;
			RandomSquidSpawnCounter += Time.deltaTime;
			randomBubbleTimer += Time.deltaTime;
			
			// Warning window: the danger state begins once any enemy timer is within 3 seconds of
			// its target. Example: with RandomSquidSpawnTime 17.4 the warning starts at 14.4 s and
			// the squid arrives at 17.4 s.
			if(RandomDeepfishDragSpawnCounter>=RandomDeepfishDragSpawnTime-3 ||  RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime -3 || RandomSquidSpawnCounter  >= RandomSquidSpawnTime -3 ){
				animationBG.SetInteger("Danger",1);
				//spawn the alert text
			if (instanceDangerText == null) {
				vector=new Vector2(0.5f, 0.3f);
				vector = Camera.main.ViewportToWorldPoint(vector);
				instanceDangerText= (Transform)Instantiate(DangerText, vector,
					 Quaternion.identity);
				Vector3 dangerTextPosition = instanceDangerText.position;
					dangerTextPosition.z = -7;
				instanceDangerText.position = dangerTextPosition;
					}
			if (instancedangerLoopSound == null) {
				vector=new Vector2(0.5f, 0.5f);
				vector = Camera.main.ViewportToWorldPoint(vector);

				instancedangerLoopSound = (Transform)Instantiate(dangerLoopSound, vector,
		                             Quaternion.identity);
				}
			}
			// spawnEvilSquid runs before squidType is raised, so it sees the old count. Starting
			// from 0: the first spawn sets 1 and redraws from the inspector range, the second sets
			// 2 and draws 51–52 s, the third sets 3 and 17–18 s, the fourth sets 4 and 46–47 s,
			// which stays the range for every later squid.
			if (RandomSquidSpawnCounter  >= RandomSquidSpawnTime) {
				animationBG.SetInteger("Danger",0);
				// Clears the warning before spawning; this relies on the text and sound having
				// been created during the 3-second window above.
				Destroy(instanceDangerText.gameObject);
				Destroy (instancedangerLoopSound.gameObject);
				spawnEvilSquid();
								
				squidType++;
				if(squidType ==2){
					minSquidSpawn = 51;
					maxSquidSpawn = 52;
				}
				if(squidType ==3){
					minSquidSpawn = 17;
					maxSquidSpawn = 18;
				}
				if(squidType ==4){
					minSquidSpawn = 46;
					maxSquidSpawn = 47;
				}
				RandomSquidSpawnTime = Random.Range (minSquidSpawn, maxSquidSpawn);
				RandomSquidSpawnCounter =0;
			}
			// Starting from 0: the first spawn sets pufferType 1 and keeps the inspector range,
			// the second sets 2 and draws 40–41 s, the third sets 3 and 30–31 s, the fourth sets 4
			// and 34–35 s from then on. The fourth spawn is the first to use prefabPufferfish2.
			if(RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime){
				animationBG.SetInteger("Danger",0);
				Destroy(instanceDangerText.gameObject);
				Destroy(instancedangerLoopSound.gameObject);
				spawnPufferfish();
				pufferType ++;
				if(pufferType ==2){
					minPufferfishSpawn = 40;
					maxPufferfishSpawn = 41;
				}
				if(pufferType ==3){
					minPufferfishSpawn = 30;
					maxPufferfishSpawn = 31;
				}
				if(pufferType ==4){
					minPufferfishSpawn = 34;
					maxPufferfishSpawn = 35;
				}
				RandomPufferfishSpawnTime = Random.Range (minPufferfishSpawn, maxPufferfishSpawn);
				RandomPufferfishSpawnCounter =0;
			}

			// Deepfish drag has no escalation: each interval is drawn from the same min and max.
			if(RandomDeepfishDragSpawnCounter>= RandomDeepfishDragSpawnTime){
				animationBG.SetInteger("Danger",0);
				Destroy(instanceDangerText.gameObject);
				Destroy (instancedangerLoopSound.gameObject);
				spawnDeepfishDrag();
				RandomDeepfishDragSpawnTime = Random.Range (minDeepfishDragSpawn, maxDeepfishDragSpawn);
				RandomDeepfishDragSpawnCounter =0;
			}
			
			// Every 10 seconds a bubble is spawned at a random point in the lower part of the
			// screen; vector must be set before the call because spawnRandomBubbles reads the
			// field instead of taking a parameter.
			if(randomBubbleTimer >= 10){
				randomBubbleTimer = 0;
				
				float x = Random.Range(0.2f,0.8f);
				 float y = Random.Range(0.15f,0.25f);
				 
				vector = new Vector2(x,y);
				vector = Camera.main.ViewportToWorldPoint(vector);
				
				spawnRandomBubbles();
			}
			//whichever clam button is depressed, change the level accordingly			
			if(Input.GetMouseButtonDown(0))
			{
				ray = 
					Camera.main.ScreenPointToRay(Input.mousePosition);
				// Physics.Raycast hits only 3D colliders, which is why removing the button's
				// BoxCollider at level 3 stops further upgrade clicks.
				if (Physics.Raycast(ray, out hit)) {
						
					if(hit.transform.tag == "UpgradeClam") {
						Debug.Log(sceneLevel);
						// Example: with goldScoreLimit 100 and 150 gold the purchase goes through,
						// sceneLevel becomes 1, gold drops to 50 and the limit becomes
						// goldScoreLimitLvl2. The cost is deducted before the limit is replaced,
						// so each click pays the current price.
						if(GoldScore.playersGold >= goldScoreLimit)
						{
							AudioSource.PlayClipAtPoint(onUpgradeClickSound, hit.transform.position);
						sceneLevel++;
						GoldScore.playersGold -= goldScoreLimit;
						// Each level swaps the price tag by destroying the old instance and
						// spawning the next at the same viewport spot (0.31, 0.96) above the
						// button.
						if( sceneLevel == 1){
							((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl2;
							goldScoreLimit = goldScoreLimitLvl2;
							Destroy((InstanceclammisPriceTag1.gameObject));
							vector = new Vector2(0.31f,0.96f);
							vector = Camera.main.ViewportToWorldPoint(vector);
						InstanceclammisPriceTag2 = (Transform)Instantiate(clammisPriceTag2, vector, Quaternion.identity);
							Vector3 priceTag2Position = InstanceclammisPriceTag2.position;
							priceTag2Position.z = -4;
							InstanceclammisPriceTag2.position = priceTag2Position;
							
						}
						else if( sceneLevel == 2){
							((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl3;
							((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl2;
							goldScoreLimit = goldScoreLimitLvl3;
							Destroy((InstanceclammisPriceTag2.gameObject));
							vector = new Vector2(0.31f,0.96f);
							vector = Camera.main.ViewportToWorldPoint(vector);
						InstanceclammisPriceTag3 = (Transform)Instantiate(clammisPriceTag3, vector, Quaternion.identity);
							Vector3 priceTag3Position = InstanceclammisPriceTag3.position;
							priceTag3Position.z = -4;
							InstanceclammisPriceTag3.position = priceTag3Position;
						}
						Debug.Log(sceneLevel);
						// A plain if, not part of the else-if chain: it runs after the third
						// purchase, giving the clam its final sprite and ending the upgrades.
						if(sceneLevel ==3){
							((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl3;
							// With the collider gone the raycast can no longer hit the button, so
							// sceneLevel stops at 3.
							Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));
							vector = new Vector2(0.7f,-0.02f);
							vector = Camera.main.ViewportToWorldPoint(vector);
							instanceendOflevelLight = (Transform)Instantiate(endOflevelLightprefab, vector, Quaternion.identity);
							instanceendOflevelLight.Rotate(90, 0, 0);
							AudioSource.PlayClipAtPoint(perlAppearSound, vector);
							// The pearl is placed 0.02 world units below the clam and then moved
							// to z 4.
							vector = new Vector2(instanceClammis.transform.position.x, instanceClammis.transform.position.y-0.02f);
							//spawn the final perl
							InstancePerlPrefab = (Transform)Instantiate(perlPrefab, vector, Quaternion.identity);
							Vector3 perlPosition = InstancePerlPrefab.position;
							perlPosition.z = 4;
							InstancePerlPrefab.position = perlPosition;
						}
						}
					}
					
					// These tag checks run on every hit, apart from the upgrade branch, and each
					// loads a scene by name.
					if(hit.transform.tag == "vicshopbutton") Application.LoadLevel("UnlockPetsScene");
						if(hit.transform.tag == "viclevelbutton") Application.LoadLevel("ChooseLevelScene");
					if(hit.transform.tag == "vicrestartbutton")Application.LoadLevel("level1");
						if(hit.transform.tag == "vicmenubutton") Application.LoadLevel("MainMenu");
				}
			}	
		}
		
		/// <summary>
		/// Both branches pick a random viewport point and set z -5; they differ only in prefab,
		/// with prefabPufferfish2 once pufferType is 3 or more.
		/// </summary>
		public virtual void  spawnPufferfish (){
			if(pufferType>=3){
				randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
				randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);

				vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);

				instanceprefabPufferfish = (Transform)Instantiate(prefabPufferfish2, vector,
	                           Quaternion.identity);
				Vector3 pufferfishPosition = instanceprefabPufferfish.position;
				pufferfishPosition.z = -5;
				instanceprefabPufferfish.position = pufferfishPosition;
			}
			else{
				randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
				randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);

				vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);

				instanceprefabPufferfish = (Transform)Instantiate(prefabPufferfish, vector,
	                           Quaternion.identity);
				Vector3 pufferfishPosition = instanceprefabPufferfish.position;
				pufferfishPosition.z = -5;
				instanceprefabPufferfish.position = pufferfishPosition;
			}				
		}
		
		public virtual void  spawnEvilSquid (){
			// At squidType 4 or more an extra squid is spawned at its own random point before the
			// unconditional one below, so from then on each call yields two squids, both turned 90
			// degrees around z.
			if(squidType>=4){
				
				randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
				randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);

				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);

				instanceprefabEvilSquid = (Transform)Instantiate(prefabEvilSquid, vector,
	                           Quaternion.identity);
				Vector3 extraSquidPosition = instanceprefabEvilSquid.position;
				extraSquidPosition.z = -5;
				instanceprefabEvilSquid.position = extraSquidPosition;
				instanceprefabEvilSquid.Rotate(0,0,90);
			}
			randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
				randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);

				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector);

				instanceprefabEvilSquid = (Transform)Instantiate(prefabEvilSquid, vector,
	                           Quaternion.identity);
				Vector3 squidPosition = instanceprefabEvilSquid.position;
				squidPosition.z = -5;
				instanceprefabEvilSquid.position = squidPosition;
				instanceprefabEvilSquid.Rotate(0,0,90);
					
		}
		
		/// <summary>
		/// Places one drag fish at z 0 at a random viewport point taken from the min/max fields.
		/// </summary>
		public virtual void  spawnDeepfishDrag (){
			randomXDeepfishDragSpawn = Random.Range(MinRandomXDeepfishDragSpawn, MaxRandomXDeepfishDragSpawn);
			randomYDeepfishDragSpawn = Random.Range(MinRandomYDeepfishDragSpawn, MaxRandomYDeepfishDragSpawn);

			vector = new Vector2(randomXDeepfishDragSpawn, randomYDeepfishDragSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);

			instanceprefabDeepfishDrag = (Transform)Instantiate(prefabDeepfishDrag, vector,
                           Quaternion.identity);
			Vector3 deepfishPosition = instanceprefabDeepfishDrag.position;
			deepfishPosition.z = 0;
			instanceprefabDeepfishDrag.position = deepfishPosition;
		}
		
		/// <summary>
		/// Uses the current vector field as the position, so the caller must set it first; Update
		/// writes a random point just before calling.
		/// </summary>
		public virtual void  spawnRandomBubbles (){
			Instantiate(prefabBubbles, vector, Quaternion.identity);
		}
	}
