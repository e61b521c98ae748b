/*
 * Runs one level screen. Start lays out a background, shop buttons, a price tag and the clam from
 * viewport coordinates. Update then drives two independent countdowns that spawn pufferfish and
 * squid waves, plus a ten-second bubble timer and mouse clicks. About three seconds before either
 * wave, it shows a danger text, creates a looping sound object and sets the background Animator's
 * "Danger" integer to 1; the wave resets the integer and destroys both objects. Clicking the
 * upgrade clam spends GoldScore.playersGold to raise sceneLevel up to 3, swapping sprites and
 * price tags and, at 3, adding an end light and a pearl. All placement goes through the shared
 * vector field, so each spawn writes it just before instantiating.
 */
using UnityEngine;

[System.Serializable]
public class SpawnMenuControllerLevel18 : MonoBehaviour{
	public AudioClip onUpgradeClickSound;

	public Transform dangerLoopSound;
	public AudioClip perlAppearSound;
	/// <summary>
	/// Holds the spawned loop sound object; it is null until the first warning, and Update tests it
	/// so one warning creates only one copy.
	/// </summary>
	private Transform instancedangerLoopSound;

	public AudioClip SpawnEnemySound;
	

	public Sprite clammisButtonLvl2;
	public Sprite clammisButtonLvl3;

	public Animator animationBG;

	public Transform DangerText;
	/// <summary>
	/// Danger text for the current warning; it is created and destroyed together with the loop
	/// sound object.
	/// </summary>
	private Transform instanceDangerText;

	public Transform noobifshButton;
	private Transform InstancenoobifshButton;

	public Transform clammisButton;
	private Transform InstanceclammisButton;
	
	public Transform prefabBG;
	/// <summary>
	/// Background object spawned by Start; its child Animator is cached in animationBG.
	/// </summary>
	public Transform instanceBG;

	public Transform prefabClammis;
	/// <summary>
	/// The clam object; its sprite changes on the second and third upgrade, and the pearl is placed
	/// relative to its position.
	/// </summary>
	public Transform instanceClammis;

	public Sprite clammislvl2;
	public Sprite clammislvl3;

	/// <summary>
	/// Price tags for the three upgrade levels; each one is destroyed and replaced by the next when
	/// an upgrade is bought.
	/// </summary>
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
	/// Upgrade level reached so far, reset to 0 in Start; the click handler reacts to the values 1,
	/// 2 and 3.
	/// </summary>
	public int sceneLevel;
	/// <summary>
	/// Price of the next upgrade; it starts at the inspector value and becomes goldScoreLimitLvl2
	/// after the first upgrade and goldScoreLimitLvl3 after the second.
	/// </summary>
	public int goldScoreLimit;
	public int goldScoreLimitLvl2;
	public int goldScoreLimitLvl3;
	
	public Transform prefabBubbles;
	public float randomBubbleTimer;

	public Transform prefabEvilSquid;
	public Transform prefabEvilSquid2;
	private Transform instanceprefabEvilSquid;
	/// <summary>
	/// Number of squid waves already counted; spawnEvilSquid reads it before Update increments it,
	/// so the first wave sees the inspector value.
	/// </summary>
	public int SquidType;
	/// <summary>
	/// Seconds since the last squid wave, compared with RandomSquidSpawnTime every frame.
	/// </summary>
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

	public Transform prefabPufferfish;
	public Transform prefabPufferfish2;
	public Transform prefabPufferfish3;
	public Transform prefabPufferfish4;
	public Transform instanceprefabPufferfish;
	/// <summary>
	/// Number of pufferfish waves counted; like SquidType, it is read by the spawn method before
	/// Update increments it.
	/// </summary>
	public int pufferType;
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

	public Transform prefabSpawnFish;
	
	/// <summary>
	/// Scratch position shared by every spawn. It is a Vector2, so assigning a Vector3 or a
	/// ViewportToWorldPoint result drops z; objects are created at z 0 and most calls set z
	/// afterwards.
	/// </summary>
	public Vector2 vector;

	/// <summary>
	/// Reused on each click for the mouse ray and its hit.
	/// </summary>
	Ray ray;
	RaycastHit hit;


	// Use this for initialization
	void Start () {
		sceneLevel = 0;
		randomBubbleTimer = 0;
		// Static fields keep their value across scene loads, so this counter on SpawnTheMenu is
		// cleared here.
		SpawnTheMenu.fishCount = 0;
		// adding camera convert
		vector = new Vector3(0.5f, 0.5f); // (x,y,z)
		// Viewport (0.5, 0.5) is the screen centre; z 0 means zero distance from the camera, and
		// only x and y of the result are kept.
		vector = Camera.main.ViewportToWorldPoint(vector); 
		//END

		//BG spawn
		instanceBG = Instantiate(prefabBG, vector, Quaternion.identity) as Transform;
		// Created at z 0, the background is moved to z 10, the largest z used on this screen.
		instanceBG.transform.Translate(0,0,10); //(X,Y,Z)
		// Update calls SetInteger on this Animator on every warning and wave, so the background
		// prefab needs an Animator in its hierarchy.
		animationBG = instanceBG.GetComponentInChildren(typeof(Animator)) as Animator; 

		//noobifshButton
		vector = new Vector3(0.07f, 0.85f); // (x,y,z)
		vector = Camera.main.ViewportToWorldPoint(vector); 
		InstancenoobifshButton = Instantiate(noobifshButton, vector, Quaternion.identity) as Transform;
		 // Buttons and the first price tag are forced to z -8 after creation, since vector carried
		 // no z.
		 InstancenoobifshButton.position = new Vector3(InstancenoobifshButton.position.x,InstancenoobifshButton.position.y,-8);

		//clammisButton
		vector = new Vector3(0.31f, 0.85f); // (x,y,z)
		vector = Camera.main.ViewportToWorldPoint(vector); 
		InstanceclammisButton = Instantiate(clammisButton, vector, Quaternion.identity) as Transform;
		 InstanceclammisButton.position = new Vector3(InstanceclammisButton.position.x, InstanceclammisButton.position.y,-8);

		//TextPrice1
		vector = new Vector3(0.31f, 0.96f); // (x,y,z)
		vector = Camera.main.ViewportToWorldPoint(vector); 
		InstanceclammisPriceTag1 = Instantiate(clammisPriceTag1, vector, Quaternion.identity) as Transform;
		 InstanceclammisPriceTag1.position = new Vector3(InstanceclammisPriceTag1.position.x, InstanceclammisPriceTag1.position.y,-8);

		//SquidsTimers
		RandomSquidSpawnTime = Random.Range(minSquidSpawn, maxSquidSpawn);
		//pufferfishTimer
		RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);

		


		vector = new Vector2(0.7f, 0.1f);
		vector = Camera.main.ViewportToWorldPoint(vector); 
		instanceClammis = Instantiate(prefabClammis, vector, Quaternion.identity) as Transform;
		// The clam goes to z 6, between the background at 10 and the buttons at -8.
		instanceClammis.position = new Vector3(instanceClammis.position.x, instanceClammis.position.y, 6);
	}
	
	// Update is called once per frame
	void Update () {
		// All three timers advance by frame time; each is reset to 0 when it fires, dropping any
		// overshoot.
		RandomPufferfishSpawnCounter += Time.deltaTime;
		RandomSquidSpawnCounter += Time.deltaTime;
		randomBubbleTimer += Time.deltaTime;

		//danger Sign
		if(RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime-3 || RandomSquidSpawnCounter >= RandomSquidSpawnTime-3){

			//animation bg
			animationBG.SetInteger("Danger", 1);

			// The warning starts 3 seconds before either timer fires: with
			// RandomPufferfishSpawnTime 200 it shows once the counter reaches 197. The null check
			// keeps a single text while the condition stays true every frame.
			if( instanceDangerText == null ){
			vector = new Vector2(0.5f, 0.3f);
			vector = Camera.main.ViewportToWorldPoint(vector); 
			instanceDangerText = Instantiate(DangerText, vector, Quaternion.identity) as Transform;
			instanceDangerText.position = new Vector3(instanceDangerText.position.x, instanceDangerText.position.y, -7);
				}//end if

			//soud
			if( instancedangerLoopSound == null ){
			// The loop sound object is created once per warning at the screen centre, like the
			// text.
			vector = new Vector2(0.5f, 0.5f);
			vector = Camera.main.ViewportToWorldPoint(vector); 
			instancedangerLoopSound = Instantiate(dangerLoopSound, vector, Quaternion.identity) as Transform;
				}

			}
		// check pufferfish timer
		if(RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime){
			
			
			//animation bg
			animationBG.SetInteger("Danger", 0);

				// Ends the warning; Unity reports a destroyed object as null, so the next warning
				// creates fresh text and sound.
				Destroy(instanceDangerText.gameObject);
				Destroy(instancedangerLoopSound.gameObject);
			
			// spawnPufferfish sees the count before this increment; a value of 0 matches no branch
			// there, so that cycle spawns nothing.
			spawnPufferfish();
			pufferType++;
			//pufferfish Time changer
			if(pufferType == 2)
			{
				// After the second wave the interval becomes 250 seconds, and from the third on
				// 200; Random.Range with equal bounds returns that bound.
				minPufferfishSpawn = 250;
				maxPufferfishSpawn = 250;
			}
			if(pufferType >= 3)
			{
				minPufferfishSpawn = 200;
				maxPufferfishSpawn = 200;
			}
			// The new interval uses the bounds just updated, so the change applies to the very
			// next wave.
			RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
			RandomPufferfishSpawnCounter = 0;
		}
		// check squidTimer
		if(RandomSquidSpawnCounter >= RandomSquidSpawnTime){
			
			
			//animation bg
			animationBG.SetInteger("Danger", 0);

			// Same cleanup as the pufferfish wave.
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);

			// Also reads SquidType before the increment below.
			spawnEvilSquid();
			SquidType++;

			//SquidCrazyModeTimer
			if (SquidType == 2 )
			{
				// After the second squid wave the interval is 60 seconds and after the third 65;
				// later waves keep 65 because nothing else changes the bounds.
				minSquidSpawn = 60;
				maxSquidSpawn = 60;
			}
			if (SquidType == 3 )
			{
				minSquidSpawn = 65;
				maxSquidSpawn = 65;
			}
			//end
			RandomSquidSpawnTime = Random.Range(minSquidSpawn, maxSquidSpawn);
			RandomSquidSpawnCounter = 0;
		}

		// randomBubbles
		if(randomBubbleTimer >= 10){
			// Every 10 seconds bubbles appear at a random viewport point with x from 0.2 to 0.8
			// and y from 0.15 to 0.25, near the bottom of the screen.
			randomBubbleTimer = 0;
			float xx = Random.Range(0.2f, 0.8f);
			float yy = Random.Range(0.15f, 0.25f);
			vector = new Vector2(xx,yy);
			// spawnRandomBubbles reads vector, so it must be set here before the call.
			vector = Camera.main.ViewportToWorldPoint(vector);
			spawnRandomBubbles();
		}
		if(Input.GetMouseButtonDown(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Physics.Raycast only finds 3D colliders, so clickable objects need one; the tag of
			// the object hit decides the action.
			if (Physics.Raycast (ray, out hit)) {
				//click particular Thing
				if(hit.transform.tag == "UpgradeClam"){
					Debug.Log(sceneLevel);
					// The current price is charged before it is replaced: with goldScoreLimit 100,
					// goldScoreLimitLvl2 200 and 150 gold, one click leaves 50 gold, sceneLevel 1
					// and a price of 200.
					if (GoldScore.playersGold >= goldScoreLimit)
					{
						sceneLevel ++;
						GoldScore.playersGold -= goldScoreLimit;
						if(sceneLevel == 1){
							// GetComponentInChildren also searches the object itself, and
							// GetComponent on the renderer it finds returns that same renderer.
							InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammisButtonLvl2;

							goldScoreLimit = goldScoreLimitLvl2;

							Destroy(InstanceclammisPriceTag1.gameObject );

							//TextPrice2
							vector = new Vector3(0.31f, 0.96f); // (x,y,z)
							vector = Camera.main.ViewportToWorldPoint(vector); 
							InstanceclammisPriceTag2 = Instantiate(clammisPriceTag2, vector, Quaternion.identity) as Transform;
							// The new price tag sits at z -4, not the -8 used for the first one.
							InstanceclammisPriceTag2.position = new Vector3(InstanceclammisPriceTag2.position.x, InstanceclammisPriceTag2.position.y,-4);
						}
						else if(sceneLevel == 2){
							InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammisButtonLvl3;
							// On the second upgrade both the button and the clam change sprite.
							instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammislvl2;
							
							goldScoreLimit = goldScoreLimitLvl3;

							Destroy(InstanceclammisPriceTag2.gameObject);

							//TextPrice3
							vector = new Vector3(0.31f, 0.96f); // (x,y,z)
							vector = Camera.main.ViewportToWorldPoint(vector); 
							InstanceclammisPriceTag3 = Instantiate(clammisPriceTag3, vector, Quaternion.identity) as Transform;
							InstanceclammisPriceTag3.position = new Vector3(InstanceclammisPriceTag3.position.x, InstanceclammisPriceTag3.position.y,-4);
						}
						
						Debug.Log(sceneLevel);
						// A separate if outside the else chain, reached when this purchase has
						// just raised sceneLevel to 3.
						if(sceneLevel == 3){
							
							
							instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammislvl3;

							// Removes the BoxCollider on the button's root object; if that is its
							// only collider, later upgrade clicks no longer register.
							Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));

							//endOFlevelLight
							vector = new Vector3(0.7f, -0.02f); // (x,y,z)
							vector = Camera.main.ViewportToWorldPoint(vector); 
							
							instanceendOflevelLight = Instantiate(endOflevelLightprefab, vector, Quaternion.identity) as Transform;
							// The light is placed just below the bottom edge of the viewport (y
							// -0.02) and turned 90 degrees about x.
							instanceendOflevelLight.Rotate(90,0,0);
							//END

							//Perl
							vector = new Vector3(instanceClammis.transform.position.x,(instanceClammis.transform.position.y)-0.02f); // (x,y,z)
							InstancePerlPrefab = Instantiate(perlPrefab, vector, Quaternion.identity) as Transform;
							 InstancePerlPrefab.position = new Vector3(InstancePerlPrefab.position.x, InstancePerlPrefab.position.y, 4);
							
							}//END IF

					}
				}//END IF

				else if(hit.transform.tag == "vicshopbutton"){
					// This tag and the ones below each load a scene by name, leaving this screen.
					Application.LoadLevel("UnlockPetsScene");
				}
				else if(hit.transform.tag == "viclevelbutton"){
					Application.LoadLevel("ChooseLevelScene");
				}
				else if(hit.transform.tag == "vicrestartbutton"){
					Application.LoadLevel("level1");
				}
				else if(hit.transform.tag == "vicmenubutton"){
					Application.LoadLevel("MainMenu");
				}
			}//END IF
		}//END IF
	}//END update

	/// <summary>
	/// Chooses the prefab from pufferType: 1 gives prefabPufferfish, 2 the second, 3 to 5 the
	/// third, 6 and up the fourth. The conditions do not overlap, so at most one fish spawns per
	/// call, at a random viewport point within the inspector ranges and at z -5; values below 1
	/// spawn nothing.
	/// </summary>
	public virtual   void  spawnPufferfish (){
		// pufferfish4
		if(pufferType >= 6){
						randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
						randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
						vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
						vector = Camera.main.ViewportToWorldPoint(vector); 
						instanceprefabPufferfish = Instantiate(prefabPufferfish4, vector, Quaternion.identity) as Transform;
						 instanceprefabPufferfish.position = new Vector3(instanceprefabPufferfish.position.x, instanceprefabPufferfish.position.y, -5);
				}
		// pufferfish3
		if(pufferType == 3 || pufferType == 4 || pufferType == 5){
						randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
						randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
						vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
						vector = Camera.main.ViewportToWorldPoint(vector); 
						instanceprefabPufferfish = Instantiate(prefabPufferfish3, vector, Quaternion.identity) as Transform;
						 instanceprefabPufferfish.position = new Vector3(instanceprefabPufferfish.position.x, instanceprefabPufferfish.position.y, -5);
				}
		// pufferfish2
		if(pufferType == 2){
						randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
						randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
						vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
						vector = Camera.main.ViewportToWorldPoint(vector); 
						instanceprefabPufferfish = Instantiate(prefabPufferfish2, vector, Quaternion.identity) as Transform;
						 instanceprefabPufferfish.position = new Vector3(instanceprefabPufferfish.position.x, instanceprefabPufferfish.position.y, -5);
				}
		// pufferfish
		if(pufferType == 1){
						randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
						randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
						vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
						vector = Camera.main.ViewportToWorldPoint(vector); 
						instanceprefabPufferfish = Instantiate(prefabPufferfish, vector, Quaternion.identity) as Transform;
						 instanceprefabPufferfish.position = new Vector3(instanceprefabPufferfish.position.x, instanceprefabPufferfish.position.y, -5);
				}
	}//END function

	/// <summary>
	/// Wave size grows with SquidType: one prefabEvilSquid always, plus one more for types 2 and 3,
	/// two prefabEvilSquid2 for 4 to 6, or four for 7 and up; type 5, for example, gives three
	/// squids. Each is placed at a random viewport point at z -5 and turned 90 degrees about z.
	/// </summary>
	public virtual   void  spawnEvilSquid (){
		// evilSquid2
		if(SquidType == 2 || SquidType == 3)
			{
				randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
				randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector); 
				instanceprefabEvilSquid = Instantiate(prefabEvilSquid, vector, Quaternion.identity) as Transform;
				 instanceprefabEvilSquid.position = new Vector3(instanceprefabEvilSquid.position.x, instanceprefabEvilSquid.position.y, -5);
				instanceprefabEvilSquid.Rotate(0,0,90);
			}
		//evilsquid4
		if(SquidType == 4 || SquidType == 5 || SquidType == 6)
			{
				for(int i = 0; i<2; i++)
					{
						randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
						randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
						vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
						vector = Camera.main.ViewportToWorldPoint(vector); 
						instanceprefabEvilSquid = Instantiate(prefabEvilSquid2, vector, Quaternion.identity) as Transform;
						 instanceprefabEvilSquid.position = new Vector3(instanceprefabEvilSquid.position.x, instanceprefabEvilSquid.position.y, -5);
						instanceprefabEvilSquid.Rotate(0,0,90);
					}
			}
		//evilSquid2
		if(SquidType >= 7)
		{
			for(int i = 0; i<4; i++)
				{
					randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
					randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
					vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
					vector = Camera.main.ViewportToWorldPoint(vector); 
					instanceprefabEvilSquid = Instantiate(prefabEvilSquid2, vector, Quaternion.identity) as Transform;
					 instanceprefabEvilSquid.position = new Vector3(instanceprefabEvilSquid.position.x, instanceprefabEvilSquid.position.y, -5);
					instanceprefabEvilSquid.Rotate(0,0,90);
				}
		}
			// This spawn has no condition and runs after whichever branch above matched.
			randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
				randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint(vector); 
				instanceprefabEvilSquid = Instantiate(prefabEvilSquid, vector, Quaternion.identity) as Transform;
				 instanceprefabEvilSquid.position = new Vector3(instanceprefabEvilSquid.position.x, instanceprefabEvilSquid.position.y, -5);
				instanceprefabEvilSquid.Rotate(0,0,90);
	}//END function

		/// <summary>
		/// Creates bubbles at whatever vector holds; Update sets it to a random low screen point
		/// just before calling.
		/// </summary>
		public virtual void spawnRandomBubbles()
		{
				Instantiate(prefabBubbles, vector, Quaternion.identity);
		}
		
}
