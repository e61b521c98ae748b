/*
 * Runs one level's play screen. Start places the background, the top-row buttons, the first clam
 * price tag and the clam at viewport-relative spots, and draws the first delays for two enemy
 * timers. Each frame Update advances the pufferfish, deepfish and bubble timers. Three seconds
 * before either enemy is due, it puts the background animator in a danger state and shows a
 * warning text and looping sound, and it removes both when an enemy spawns. Mouse clicks are
 * raycast into the scene: a clam-upgrade hit spends GoldScore gold through three upgrade steps,
 * and other tagged hits load scenes.
 */
using UnityEngine;

[System.Serializable]
public class SpawnMenuControllerLevel6 : MonoBehaviour 
{
    public AudioClip perlAppearSound;
    public AudioClip onUpgradeClickSound;
   
    /// <summary>
    /// Prefab for the looping danger sound; the live copy is kept in instancedangerLoopSound, and
    /// its null check stops a second copy while the warning lasts.
    /// </summary>
    public Transform dangerLoopSound;
    private Transform instancedangerLoopSound;
    public AudioClip SpawnEnemySound;
    public bool deepFishLevel;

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
    /// Counts clam upgrades bought on this screen. Start resets it to 0, and each purchase adds one
    /// before the step is chosen, so values 1, 2 and 3 select the three upgrade steps.
    /// </summary>
    public int sceneLevel; 
    /// <summary>
    /// Price of the next clam upgrade. After the first and second purchases it is replaced by
    /// goldScoreLimitLvl2 and goldScoreLimitLvl3.
    /// </summary>
    public int goldScoreLimit;
    public int goldScoreLimitLvl2;
    public int goldScoreLimitLvl3;

   
    public Transform prefabBubbles;
    public float randomBubbleTimer;
    
    public Transform prefabDeepfishBlack;
    private Transform instanceprefabDeepfishBlack;
    /// <summary>
    /// Seconds accumulated from Time.deltaTime. The deepfish spawns when this reaches
    /// RandomDeepfishBlackSpawnTime, which is drawn from min..max with the float Random.Range.
    /// </summary>
    public float RandomDeepfishBlackSpawnCounter;
    public float RandomDeepfishBlackSpawnTime;
    public float minDeepfishBlackSpawn;
    public float maxDeepfishBlackSpawn;
    /// <summary>
    /// Viewport coordinates (0..1 across the screen) drawn between the Min and Max fields below and
    /// converted to world space before spawning.
    /// </summary>
    public float randomXDeepfishBlackSpawn;
    public float randomYDeepfishBlackSpawn;
    public float MinRandomXDeepfishBlackSpawn;
    public float MaxRandomXDeepfishBlackSpawn;
    public float MinRandomYDeepfishBlackSpawn;
    public float MaxRandomYDeepfishBlackSpawn;

    public Transform prefabPufferfish;
    public Transform prefabPufferfish2;
    /// <summary>
    /// Counts pufferfish spawns and is read before it is incremented. Values 2, 3 and 4 change the
    /// delay range, and from 4 on each spawn produces two fish.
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

    public Transform prefabSpawnFish;

    /// <summary>
    /// Shared scratch position for all placement code. Because it is a Vector2, the z that
    /// ViewportToWorldPoint returns is dropped, so each object is instantiated at z 0 and its depth
    /// is set afterwards.
    /// </summary>
    public Vector2 vector;
    /// <summary>
    /// Reused for each left click; hit is filled only when Physics.Raycast succeeds.
    /// </summary>
    private Ray ray;
    private RaycastHit hit;
    
    public virtual void Start()
    {
        sceneLevel = 0;
        randomBubbleTimer = 0;
        // Zeroes the shared static fish count on SpawnTheMenu each time this screen starts.
        SpawnTheMenu.fishCount = 0;

        // Viewport (0.5, 0.5) is the screen centre, so the background is centred on the camera
        // view.
        vector = new Vector3(0.5f, 0.5f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        instanceBG = (Transform)Instantiate(prefabBG, vector, Quaternion.identity);
        // With identity rotation this moves the background from z 0 to z 10.
        instanceBG.transform.Translate(0, 0, 10);
        // Update sets the "Danger" integer on this animator every warning frame, so the background
        // prefab must contain an Animator in its children.
        animationBG = (Animator)instanceBG.GetComponentInChildren(typeof(Animator));

        // Buttons sit at viewport y 0.85, and the price tag goes directly above the clam button at
        // x 0.31, y 0.96.
        vector = new Vector3(0.07f, 0.85f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        InstancenoobifshButton = (Transform)Instantiate(noobifshButton, vector, Quaternion.identity);
        {
            var tempVector = InstancenoobifshButton.position; tempVector.z = -4; InstancenoobifshButton.position = tempVector;
        }

         vector = new Vector3(0.31f, 0.85f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        InstanceclammisButton = (Transform)Instantiate(clammisButton, vector, Quaternion.identity);
        {
            var tempVector = InstanceclammisButton.position; tempVector.z = -4; InstanceclammisButton.position = tempVector;
        }

        vector = new Vector3(0.31f, 0.96f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        InstanceclammisPriceTag1 = (Transform)Instantiate(clammisPriceTag1, vector, Quaternion.identity);
        {
            var tempVector = InstanceclammisPriceTag1.position; tempVector.z = -4; InstanceclammisPriceTag1.position = tempVector;
        }
        // The first delays are drawn once the inspector ranges are available. Later delays are
        // redrawn after each spawn.
        RandomDeepfishBlackSpawnTime = Random.Range(minDeepfishBlackSpawn, maxDeepfishBlackSpawn); 
        RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
        
        vector = new Vector2(0.7f, 0.1f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        instanceClammis = (Transform)Instantiate(prefabClammis, vector, Quaternion.identity);
        {
            // The clam sits at z 6, between the background at 10 and the buttons at -4.
            var tempVector = instanceClammis.position; tempVector.z = 6; instanceClammis.position = tempVector;
        }

       
     
    }

    public virtual void Update()
    {
        RandomPufferfishSpawnCounter = RandomPufferfishSpawnCounter + Time.deltaTime;
        RandomDeepfishBlackSpawnCounter = RandomDeepfishBlackSpawnCounter + Time.deltaTime;
        
        randomBubbleTimer = randomBubbleTimer + Time.deltaTime;

        // Warning window: it opens three seconds before either enemy is due. For example, a
        // pufferfish delay of 40.5 starts the warning at 37.5. The block runs every frame inside
        // the window, but the null checks keep a single text and a single sound.
        if (RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime-3 || RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime-3)
        {
            animationBG.SetInteger("Danger", 1);
            if (instanceDangerText == null) 
            {

                vector = new Vector2(0.5f, 0.3f);
                vector = Camera.main.ViewportToWorldPoint(vector);
                instanceDangerText = (Transform)Instantiate(DangerText, vector, Quaternion.identity);
                {
                    var tempVector = instanceDangerText.position; tempVector.z = -7; instanceDangerText.position = tempVector;
                }
            }
            if (instancedangerLoopSound == null)
            {
                vector = new Vector2(0.5f, 0.5f);
                vector = Camera.main.ViewportToWorldPoint(vector);
                instancedangerLoopSound = (Transform)Instantiate(dangerLoopSound, vector, Quaternion.identity);
            }
        }

        
        // Pufferfish spawn: clears the danger state and warning objects, spawns with the current
        // pufferType, then counts the spawn.
        if(RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime)
        {
            animationBG.SetInteger("Danger", 0);
            Destroy(instanceDangerText.gameObject);
            Destroy(instancedangerLoopSound.gameObject);
           
            spawnPufferfish();
            // If pufferType starts at 0, spawns 2, 3 and 4 set ranges 40–41, 30–31 and 34–35 s.
            // The fifth spawn sees 4 and makes two fish. Later counts match no branch, so the
            // 34–35 range stays.
            pufferType = pufferType + 1;

            if (pufferType == 2)
            {
                minPufferfishSpawn = 40;
                maxPufferfishSpawn = 41;
            }

            if (pufferType == 3)
            {
                minPufferfishSpawn = 30;
                maxPufferfishSpawn = 31;
            }
            if (pufferType == 4)
            {
                minPufferfishSpawn = 34;
                maxPufferfishSpawn = 35;
            }

            RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
            // Resetting to 0 throws away any overshoot, so the next delay starts from this frame.
            RandomPufferfishSpawnCounter = 0;
        }

        // The deepfish runs on its own timer with a range that never changes, independent of
        // pufferType.
        if (RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime)
        {
            animationBG.SetInteger("Danger", 0);
            Destroy(instanceDangerText.gameObject);
            Destroy(instancedangerLoopSound.gameObject);
            spawnDeepfishBlack();
            RandomDeepfishBlackSpawnTime = Random.Range(minDeepfishBlackSpawn, maxDeepfishBlackSpawn); 
            RandomDeepfishBlackSpawnCounter = 0;
        }



        // Bubbles appear every 10 seconds of accumulated frame time.
        if (randomBubbleTimer >= 10) 
        {
            randomBubbleTimer = 0;

            // Reuses the pufferfish coordinate fields as scratch for a bubble spot at viewport x
            // 0.2–0.8, y 0.15–0.25. spawnPufferfish redraws them before its own use.
            randomXPufferfishSpawn = Random.Range(0.2f, 0.8f);
            randomYPufferfishSpawn = Random.Range(0.15f, 0.25f);
            vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
            // spawnRandomBubbles reads vector, so this conversion must come before that call.
            vector = Camera.main.ViewportToWorldPoint(vector);

            spawnRandomBubbles();
        }

        // Left click only. Physics.Raycast needs 3D colliders on the clickable objects.
        if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            
            if (Physics.Raycast(ray, out hit))
            {
	            if (hit.transform.tag == "UpgradeClam") 
                {
                    Debug.Log(sceneLevel);
                    // Uses >=, so exact gold is enough. For example, 100 gold at a limit of 100
                    // leaves 0 after the purchase.
                    if (GoldScore.playersGold >= goldScoreLimit)
                    {
                        AudioSource.PlayClipAtPoint(onUpgradeClickSound, hit.transform.position);
                        
                        sceneLevel = sceneLevel + 1;
                        GoldScore.playersGold = GoldScore.playersGold - goldScoreLimit;

                        // Step 1 swaps the button sprite, raises the price to the level-2 value
                        // and replaces price tag 1 with tag 2 at the same spot.
                        if (sceneLevel == 1)
                        {
                            InstanceclammisButton.gameObject.GetComponentInChildren<SpriteRenderer>().sprite = clammisButtonLvl2;
                            goldScoreLimit = goldScoreLimitLvl2;
                            Destroy(InstanceclammisPriceTag1.gameObject);

                            vector = new Vector3(0.31f, 0.96f);
                            vector = Camera.main.ViewportToWorldPoint(vector);
                            InstanceclammisPriceTag2 = (Transform)Instantiate(clammisPriceTag2, vector, Quaternion.identity);
                            {
                                var tempVector = InstanceclammisPriceTag2.position; tempVector.z = -4; InstanceclammisPriceTag2.position = tempVector;
                            } 
                        }

                        else if (sceneLevel == 2)
                        {
                            // Step 2 also changes the clam's own sprite to clammislvl2, sets the
                            // level-3 price and swaps to price tag 3.
                            InstanceclammisButton.gameObject.GetComponentInChildren<SpriteRenderer>().sprite = clammisButtonLvl3;
                            instanceClammis.gameObject.GetComponentInChildren<SpriteRenderer>().sprite = clammislvl2;
                            goldScoreLimit = goldScoreLimitLvl3;
                            Destroy(InstanceclammisPriceTag2.gameObject);

                            vector = new Vector3(0.31f, 0.96f);
                            vector = Camera.main.ViewportToWorldPoint(vector);
                            InstanceclammisPriceTag3 = (Transform)Instantiate(clammisPriceTag3, vector, Quaternion.identity);
                            {
                                var tempVector = InstanceclammisPriceTag3.position; tempVector.z = -4; InstanceclammisPriceTag3.position = tempVector;
                            }
                        }

                        Debug.Log(sceneLevel);
                        // Uses a separate if rather than else-if; it is reached only in the frame
                        // where sceneLevel has just become 3.
                        if (sceneLevel == 3)
                        {
                            instanceClammis.gameObject.GetComponentInChildren<SpriteRenderer>().sprite = clammislvl3;
                            // Removes the BoxCollider on the clam button's root object, so clicks
                            // there stop producing a raycast hit on it.
                            Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));

                            // Viewport y -0.02 places the light just below the bottom edge, and it
                            // is then tilted 90 degrees about x.
                            vector = new Vector3(0.7f, -0.02f);
                            vector = Camera.main.ViewportToWorldPoint(vector);
                            instanceendOflevelLight = (Transform)Instantiate(endOflevelLightprefab, vector, Quaternion.identity);
                            instanceendOflevelLight.Rotate(90,0,0);
                            AudioSource.PlayClipAtPoint(perlAppearSound,vector);

                            // The pearl appears 0.02 world units below the clam's centre at z 4,
                            // slightly in front of the clam at 6.
                            vector = new Vector3(instanceClammis.transform.position.x, instanceClammis.transform.position.y-0.02f);
                            InstancePerlPrefab = (Transform)Instantiate(perlPrefab, vector, Quaternion.identity);
                            {
                                var tempVector = InstancePerlPrefab.position; tempVector.z = 4; InstancePerlPrefab.position = tempVector;
                            }

                        }
                    } 
                }

                else if (hit.transform.tag == "vicshopbutton" )
                {
                   
                    // Each victory button tag loads a scene by name; loading replaces this scene,
                    // and its objects go with it.
                    Application.LoadLevel("UnlockPetsScene");
                }

                else if (hit.transform.tag == "viclevelbutton" )
                {
                    
                    Application.LoadLevel("ChooseLevelScene");
                }

                else if (hit.transform.tag == "vicrestartbutton" )
                {
                    
                    // Restart always loads the scene named "level1".
                    Application.LoadLevel("level1");
                }

                else if (hit.transform.tag == "vicmenubutton" )
                {
                    
                    Application.LoadLevel("MainMenu");
                }

               
            }
        }

    }
    
	/// <summary>
	/// Called by Update before pufferType is incremented. A value of 4 or more places two fish,
	/// otherwise one, each at its own random viewport spot with z -5.
	/// </summary>
	public virtual void spawnPufferfish()
	{
		if (pufferType >= 4)
        {
            // instanceprefabPufferfish ends up holding only the second fish of the pair.
            for (var i = 0; i < 2; i++)
            {
                randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
                randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
                vector = new Vector2(randomXPufferfishSpawn,randomYPufferfishSpawn);
                vector = Camera.main.ViewportToWorldPoint(vector);
                instanceprefabPufferfish = (Transform)Instantiate(prefabPufferfish, vector, Quaternion.identity);
                {
                    var tempVector = instanceprefabPufferfish.position; tempVector.z = -5; instanceprefabPufferfish.position = tempVector;
                }

            }
        }

        else
        {
            randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
            randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
            vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
            vector = Camera.main.ViewportToWorldPoint(vector);
            instanceprefabPufferfish = (Transform)Instantiate(prefabPufferfish, vector, Quaternion.identity);
            {
                var tempVector = instanceprefabPufferfish.position; tempVector.z = -5; instanceprefabPufferfish.position = tempVector;
            }
        }

		
	}
	
    /// <summary>
    /// Places one deepfish at a random viewport spot inside the Min/Max bounds and sets its z to
    /// -8.
    /// </summary>
    public virtual void spawnDeepfishBlack()
    {
            randomXDeepfishBlackSpawn = Random.Range(MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn);
            randomYDeepfishBlackSpawn = Random.Range(MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn);
            vector = new Vector2(randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
            vector = Camera.main.ViewportToWorldPoint(vector);
            instanceprefabDeepfishBlack = (Transform)Instantiate(prefabDeepfishBlack, vector, Quaternion.identity);
            {
                var tempVector = instanceprefabDeepfishBlack.position; tempVector.z = -8; instanceprefabDeepfishBlack.position = tempVector;
            }
    }

    /// <summary>
    /// Spawns at whatever vector holds when called, without changing z, so bubbles stay at z 0.
    /// </summary>
    public virtual void spawnRandomBubbles() { Instantiate(prefabBubbles, vector, Quaternion.identity); } //rantai dgn timer
}
