/*
 * Runs one level's play screen. Start places the background, the clam, its upgrade button and its
 * first price tag at fixed viewport points, and it seeds the shark and pufferfish timers. Update
 * advances those timers and a bubble timer each frame. It shows a danger warning during the last
 * three seconds before either spawn, then spawns the creature and starts a new interval. Mouse
 * clicks are raycast and handled by the hit object's tag: they either buy the next clam upgrade
 * with GoldScore.playersGold, load another scene or close the pufferfish panel.
 */
using UnityEngine;

[System.Serializable]
public class SpawnMenuControllerLvl2 : MonoBehaviour {

public AudioClip onUpgradeClickSound;
public Transform dangerLoopSound;
public AudioClip perlAppearSound;
/// <summary>
/// Tracks the looping danger sound made during a warning; Unity reports a destroyed object as null,
/// so a null value means no loop is playing.
/// </summary>
private Transform instancedangerLoopSound;

public AudioClip SpawnEnemySound;
public bool deepFishLevel;

public Sprite clammisButtonLvl2;
public Sprite clammisButtonLvl3;

public Animator animationBG;
public Transform DangerText;
public Transform instanceDangerText;
	
public Transform pufferInfoPanel;
public Transform instancepufferInfoPanel;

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

public Transform InstanceDiamondfishPrefab;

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

/// <summary>
/// Counts seconds since the last shark spawn and is compared against RandomSharkSpawnTime, which is
/// drawn from minSharkSpawn to maxSharkSpawn.
/// </summary>
public float RandomSharkSpawnCounter;
public float RandomSharkSpawnTime;
public float minSharkSpawn;
public float maxSharkSpawn;
public float randomXSharkSpawn;
public float randomYSharkSpawn;
/// <summary>
/// Bounds are in viewport units, where 0 and 1 are the screen edges; the drawn values are stored in
/// randomXSharkSpawn and randomYSharkSpawn.
/// </summary>
public float MinRandomXSharkSpawn;
public float MaxRandomXSharkSpawn;
public float MinRandomYSharkSpawn;
public float MaxRandomYSharkSpawn;
public int sceneLevel; // if sceneLevel = 0 then 1st upgrade if sceneLevel = 1 then 2nd upgrade etc.
/// <summary>
/// Holds the price of the next clam upgrade. It starts at the inspector value and is replaced by
/// goldScoreLimitLvl2 and then goldScoreLimitLvl3 as sceneLevel rises.
/// </summary>
public int goldScoreLimit;
public int goldScoreLimitLvl2;
public int goldScoreLimitLvl3;


public Transform endOflevelLightprefab;
public Transform instanceendOflevelLight;

public Transform prefabBubbles;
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


public Transform prefabSpawnFish;

	
/// <summary>
/// Scratch position shared by Start, Update and the spawn methods. Because it is a Vector2, it
/// drops the z of each world point stored in it, so new instances start at z 0 and the code sets z
/// afterwards to layer them.
/// </summary>
public Vector2 vector;

private Ray ray;
private RaycastHit hit;


    public void Start () {
	
	 sceneLevel = 0;


	 randomBubbleTimer = 0;
	 // A static field keeps its value across scene loads, so the fish count is reset here.
	 SpawnTheMenu.fishCount = 0;
	 

        vector = new Vector3(0.5f, 0.5f);
        vector = Camera.main.ViewportToWorldPoint(vector);	
	instanceBG = (Transform)Instantiate(prefabBG, vector, Quaternion.identity);
	// Moves the background 10 units along z, past the clam at 6 and the buttons at -4.
	instanceBG.transform.Translate(0,0,10);

	// This child Animator's integer parameter Danger is set to 1 during a warning and back to 0
	// when a creature spawns.
	animationBG = instanceBG.GetComponentInChildren<Animator>();

        
	

        vector = new Vector3(0.07f, 0.85f);
        vector = Camera.main.ViewportToWorldPoint(vector);	
	InstancenoobifshButton = (Transform)Instantiate(noobifshButton, vector, Quaternion.identity);
	Vector3 noobifshButtonPosition = InstancenoobifshButton.position;
	// Buttons and price tags are all set to z -4, so they share one depth plane.
	noobifshButtonPosition.z = -4;
	InstancenoobifshButton.position = noobifshButtonPosition;

	vector = new Vector3(0.31f, 0.85f);
        vector = Camera.main.ViewportToWorldPoint(vector);	
	InstanceclammisButton = (Transform)Instantiate(clammisButton, vector, Quaternion.identity);
	Vector3 clammisButtonPosition = InstanceclammisButton.position;
	clammisButtonPosition.z = -4;
	InstanceclammisButton.position = clammisButtonPosition;
	
	vector = new Vector3(0.31f, 0.96f);
        vector = Camera.main.ViewportToWorldPoint(vector);	
	InstanceclammisPriceTag1 = (Transform)Instantiate(clammisPriceTag1, vector, Quaternion.identity);
	Vector3 priceTag1Position = InstanceclammisPriceTag1.position;
	priceTag1Position.z = -4;
	InstanceclammisPriceTag1.position = priceTag1Position;



	// First intervals come from the inspector ranges; pufferfish later switch to a fixed range.
	RandomSharkSpawnTime = Random.Range(minSharkSpawn,maxSharkSpawn);
	RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn,maxPufferfishSpawn);

	vector = new Vector2(0.7f,0.1f);
        vector = Camera.main.ViewportToWorldPoint(vector);	
	instanceClammis = (Transform)Instantiate(prefabClammis, vector, Quaternion.identity);
	Vector3 clammisPosition = instanceClammis.position;
	clammisPosition.z = 6;
	instanceClammis.position = clammisPosition;


    }

    // Update is called once per frame
    public void Update () {


	// Time.deltaTime is 0 while timeScale is 0, so all three timers stop while the pufferfish
	// panel is open.
	RandomSharkSpawnCounter = RandomSharkSpawnCounter + Time.deltaTime;
	RandomPufferfishSpawnCounter = RandomPufferfishSpawnCounter + Time.deltaTime;


	randomBubbleTimer = randomBubbleTimer + Time.deltaTime;

		// The warning begins 3 seconds before either timer is due. For example, with
		// RandomSharkSpawnTime 20 it shows from counter 17 until the spawn at 20 resets the
		// counter to 0.
		if(RandomSharkSpawnCounter >= (RandomSharkSpawnTime - 3) || RandomPufferfishSpawnCounter >= (RandomPufferfishSpawnTime - 3)){

			animationBG.SetInteger("Danger", 1);


			// This branch runs on every frame of the warning, so the null checks keep it from
			// stacking duplicate texts and sounds.
			if(instanceDangerText == null){
				vector = new Vector2(0.5f,0.3f);
			        vector = Camera.main.ViewportToWorldPoint(vector);	
			        instanceDangerText = (Transform)Instantiate(DangerText, vector, Quaternion.identity);
				Vector3 dangerTextPosition = instanceDangerText.position;
				dangerTextPosition.z = -7;
				instanceDangerText.position = dangerTextPosition;
			}
			
			if(instancedangerLoopSound == null){
				vector = new Vector2(0.5f,0.5f);
			        vector = Camera.main.ViewportToWorldPoint(vector);	
			        instancedangerLoopSound = (Transform)Instantiate(dangerLoopSound, vector, Quaternion.identity);
			}
		}


		// Clears the warning before the creature appears; this branch and the shark branch remove
		// the same text and sound.
		if(RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime){
			animationBG.SetInteger("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnPufferfish ();

			// After the first pufferfish the inspector range is overwritten, so later pufferfish
			// arrive every 84 to 86 seconds.
			minPufferfishSpawn = 84;
			maxPufferfishSpawn = 86;
			RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn,maxPufferfishSpawn);
			RandomPufferfishSpawnCounter = 0;

		}

		if(RandomSharkSpawnCounter >= RandomSharkSpawnTime ){
			animationBG.SetInteger("Danger", 0);
			Destroy(instanceDangerText.gameObject);
			Destroy(instancedangerLoopSound.gameObject);
			spawnGreatShark ();
			// Sharks draw a new interval from the inspector range every time.
			RandomSharkSpawnTime = Random.Range(minSharkSpawn,maxSharkSpawn);
			RandomSharkSpawnCounter = 0;
		}

		// Every 10 seconds a bubble group appears at a random point near the bottom of the screen
		// (viewport x 0.2 to 0.8, y 0.15 to 0.25). vector must be set before spawnRandomBubbles
		// reads it.
		if(randomBubbleTimer >= 10){
			randomBubbleTimer = 0;
			float x;
			float y;
			x = Random.Range(0.2f, 0.8f);
			y = Random.Range(0.15f, 0.25f);

			vector = new Vector2(x,y);
			vector = Camera.main.ViewportToWorldPoint(vector);	
			spawnRandomBubbles();
		}

		if(Input.GetMouseButtonDown(0))
		{
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// Physics.Raycast only hits 3D colliders. The hit object's tag selects the action, and any
		// other tag does nothing.
		if (Physics.Raycast(ray, out hit)) { if(hit.transform.tag == "UpgradeClam"){
						
			Debug.Log(sceneLevel);	
			
						// A purchase needs at least the current price. For example, with 150 gold
						// and a price of 100, gold drops to 50 and sceneLevel goes from 0 to 1.
						if (GoldScore.playersGold >= goldScoreLimit){
						        AudioSource.PlayClipAtPoint(onUpgradeClickSound, hit.transform.position);
							sceneLevel = sceneLevel + 1;
						    	GoldScore.playersGold = GoldScore.playersGold - goldScoreLimit;
						
							// Levels 1 and 2 swap the button art, raise the price to the next tier
							// and replace the price tag at the same viewport point.
							if(sceneLevel == 1){
								InstanceclammisButton.gameObject.GetComponentInChildren<SpriteRenderer>().sprite = clammisButtonLvl2;
								goldScoreLimit = goldScoreLimitLvl2;
								Destroy(InstanceclammisPriceTag1.gameObject);
			
								vector = new Vector3(0.31f, 0.96f);
						        	vector = Camera.main.ViewportToWorldPoint(vector);	
						        	InstanceclammisPriceTag2 = (Transform)Instantiate(clammisPriceTag2, vector, Quaternion.identity);
								Vector3 priceTag2Position = InstanceclammisPriceTag2.position;
								priceTag2Position.z = -4;
								InstanceclammisPriceTag2.position = priceTag2Position;
						
							
							}
							else if(sceneLevel == 2){
								InstanceclammisButton.gameObject.GetComponentInChildren<SpriteRenderer>().sprite = clammisButtonLvl3;
								instanceClammis.gameObject.GetComponentInChildren<SpriteRenderer>().sprite = clammislvl2;
								goldScoreLimit = goldScoreLimitLvl3;
								Destroy(InstanceclammisPriceTag2.gameObject);

			
								vector = new Vector3(0.31f, 0.96f);
						        	vector = Camera.main.ViewportToWorldPoint(vector);	
						        	InstanceclammisPriceTag3 = (Transform)Instantiate(clammisPriceTag3, vector, Quaternion.identity);
								Vector3 priceTag3Position = InstanceclammisPriceTag3.position;
								priceTag3Position.z = -4;
								InstanceclammisPriceTag3.position = priceTag3Position;
						
							}
							Debug.Log(sceneLevel);
							
							// Level 3 is the last tier: the clam takes its final sprite, and the
							// BoxCollider on the button's own object is removed, so raycasts stop
							// hitting that collider.
							if(sceneLevel == 3){
								instanceClammis.gameObject.GetComponentInChildren<SpriteRenderer>().sprite = clammislvl3;
								Destroy(InstanceclammisButton.gameObject.GetComponent<BoxCollider>());
							
								vector = new Vector2(0.7f,-0.02f);
							        vector = Camera.main.ViewportToWorldPoint(vector);	
							        instanceendOflevelLight = (Transform)Instantiate(endOflevelLightprefab, vector, Quaternion.identity);
								instanceendOflevelLight.Rotate(90,0,0);
				
							        AudioSource.PlayClipAtPoint(perlAppearSound, vector);
								// Places the pearl just below the clam's current position, at z 4,
								// between the clam at 6 and the buttons at -4.
								vector = new Vector2(instanceClammis.transform.position.x,instanceClammis.transform.position.y - 0.02f);
								InstancePerlPrefab = (Transform)Instantiate(perlPrefab, vector, Quaternion.identity);
								Vector3 perlPosition = InstancePerlPrefab.position;
								perlPosition.z = 4;
								InstancePerlPrefab.position = perlPosition;
								
							
							}
						        
						
						   	 }
				}else if(hit.transform.tag == "vicshopbutton"){
						Application.LoadLevel("UnlockPetsScene");		

				}else if(hit.transform.tag == "viclevelbutton"){
						Application.LoadLevel("ChooseLevelScene");
				} else if(hit.transform.tag == "vicrestartbutton"){
						Application.LoadLevel("level1");		
				}else if(hit.transform.tag == "vicmenubutton"){
						Application.LoadLevel("MainMenu");		
				}else if(hit.transform.tag == "hidePufferfish"){
							Destroy(instancepufferInfoPanel.gameObject);
							Time.timeScale = 1.0f;
				}}

			}


}
    /// <summary>
    /// Picks a random viewport point within the shark bounds, converts it to world space and places
    /// the shark at z 0; only the newest shark is kept in instanceGreatShark.
    /// </summary>
    public void spawnGreatShark(){
        	randomXSharkSpawn = Random.Range(MinRandomXSharkSpawn, MaxRandomXSharkSpawn);
		randomYSharkSpawn = Random.Range(MinRandomYSharkSpawn, MaxRandomYSharkSpawn);
	
			vector = new Vector2(randomXSharkSpawn,randomYSharkSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);	
			instanceGreatShark = (Transform)Instantiate(prefabGreatShark, vector, Quaternion.identity);
			Vector3 sharkPosition = instanceGreatShark.position;
			sharkPosition.z = 0;
			instanceGreatShark.position = sharkPosition;
   }

   public void spawnPufferfish(){
	
	// The PlayerPrefs key persists between sessions, so the info panel appears only for the first
	// pufferfish ever. Setting timeScale to 0 pauses the game until the hidePufferfish click.
	if(!PlayerPrefs.HasKey("pufferPanel")	){
	PlayerPrefs.SetInt("pufferPanel", 1);
        vector = new Vector3(0.5f, 0.5f);
        vector = Camera.main.ViewportToWorldPoint(vector);	
	instancepufferInfoPanel = (Transform)Instantiate(pufferInfoPanel, vector, Quaternion.identity);
	Vector3 panelPosition = instancepufferInfoPanel.position;
	panelPosition.z = -8;
	instancepufferInfoPanel.position = panelPosition;
	Time.timeScale = 0.0f;
	}

   	        // The pufferfish is placed at z -5 even while the panel is open.
   	        randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
		randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
	
			vector = new Vector2(randomXPufferfishSpawn,randomYPufferfishSpawn);
			vector = Camera.main.ViewportToWorldPoint(vector);	
			instanceprefabPufferfish = (Transform)Instantiate(prefabPufferfish, vector, Quaternion.identity);
			Vector3 pufferfishPosition = instanceprefabPufferfish.position;
			pufferfishPosition.z = -5;
			instanceprefabPufferfish.position = pufferfishPosition;
   }

   /// <summary>
   /// Uses the current vector, so callers set it first; the bubbles are not tracked after they are
   /// created.
   /// </summary>
   public void spawnRandomBubbles(){
	Instantiate(prefabBubbles, vector, Quaternion.identity);
   }


}
