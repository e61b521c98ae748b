/*
 * Runs one level's scene. Start places the background, shop buttons, first price tag and clam at
 * fixed viewport points and rolls a first due time for each of four enemy kinds. Each frame,
 * Update advances those timers and a bubble timer. When any timer nears its due time, it raises a
 * danger animation, a warning object and a loop object, and each spawn clears them. Left clicks
 * are raycast: the upgrade clam spends gold through three stages, and other tagged buttons load
 * scenes by name. Every position passes through the shared vector field, and SetZ then sets depth.
 */
using UnityEngine;

[System.Serializable]
public class SpawnMenuControllerLevel13 : MonoBehaviour
{
    public AudioClip onUpgradeClickSound;
    public Transform dangerLoopSound;
    public AudioClip perlAppearSound;
    /// <summary>
    /// The spawned loop object. Update creates it only while this is null and destroys it whenever
    /// an enemy spawns.
    /// </summary>
    private Transform instancedangerLoopSound;
    public AudioClip SpawnEnemySound;




    public Sprite clammisButtonLvl2;



    public Sprite clammisButtonLvl3;



    public Animator animationBG;

    public Transform DangerText; //danger prefab
    /// <summary>
    /// The live warning object. Update instantiates it only while this reference is null.
    /// </summary>
    private Transform instanceDangerText;

    public Transform noobifshButton;
    private Transform InstancenoobifshButton;

    public Transform clammisButton;
    private Transform InstanceclammisButton;

    public Transform prefabBG;
    /// <summary>
    /// Its child Animator is cached in animationBG, and Update drives that Animator through the
    /// Danger integer parameter.
    /// </summary>
    public Transform instanceBG;

    public Transform prefabClammis;
    /// <summary>
    /// Its child sprite changes at upgrade stages 2 and 3, and its world position anchors the pearl
    /// spawned at stage 3.
    /// </summary>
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
    /// Upgrade stage, reset to 0 in Start. Update has branches for 1, 2 and 3 only.
    /// </summary>
    public int sceneLevel;

    /// <summary>
    /// Price of the next upgrade. After the first purchase it becomes goldScoreLimitLvl2, and after
    /// the second it becomes goldScoreLimitLvl3, where it stays.
    /// </summary>
    public int goldScoreLimit;

    public int goldScoreLimitLvl2;

    public int goldScoreLimitLvl3;




    public Transform prefabBubbles;
    /// <summary>
    /// Seconds since bubbles last spawned. Update spawns bubbles and resets it at 10.
    /// </summary>
    public float randomBubbleTimer;

    //Tiger Shark Elements
    public Transform prefabTigerShark;
    public Transform instanceTigerShark;
    public float RandomTigerSharkSpawnCounter;//the counter 
    public float RandomTigerSharkSpawnTime;//this is assigned a random float between a range 
    public float minTigerSharkSpawn;//smallest random number
    public float maxTigerSharkSpawn;//biggest random number
    /// <summary>
    /// Last viewport roll made by spawnTigerShark, then copied into vector.
    /// </summary>
    public float randomXTigerSharkSpawn;
    public float randomYTigerSharkSpawn;
    public float MinRandomXTigerSharkSpawn;
    public float MaxRandomXTigerSharkSpawn;
    public float MinRandomYTigerSharkSpawn;
    public float MaxRandomYTigerSharkSpawn;

    //Bomber Shark Elements
    public Transform BomberShark;
    /// <summary>
    /// Raised after each bomber spawn. At 2 or 3 it switches the range the next delay is drawn
    /// from.
    /// </summary>
    public int sharkType;
    public Transform instanceBomberShark;
    public float RandomBomberSharkSpawnCounter;//the counter 
    public float RandomBomberSharkSpawnTime;//this is assigned a random float between a range 
    public float minBomberSharkSpawn;//smallest random number
    public float maxBomberSharkSpawn;//biggest random number
    public float randomXBomberSharkSpawn;
    public float randomYBomberSharkSpawn;
    public float MinRandomXBomberSharkSpawn;
    public float MaxRandomXBomberSharkSpawn;
    public float MinRandomYBomberSharkSpawn;
    public float MaxRandomYBomberSharkSpawn;

    //Pufferfish Elements
    public Transform prefabPufferfish;
    public Transform instanceprefabPufferfish;
    /// <summary>
    /// Raised after each pufferfish spawn. At 2 and above it switches the delay range.
    /// </summary>
    public int pufferType;
    public float RandomPufferfishSpawnCounter;//the counter 
    public float RandomPufferfishSpawnTime;//this is assigned a random float between a range 
    public float minPufferfishSpawn;//smallest random number
    public float maxPufferfishSpawn;//biggest random number
    public float randomXPufferfishSpawn;
    public float randomYPufferfishSpawn;
    public float MinRandomXPufferfishSpawn;
    public float MaxRandomXPufferfishSpawn;
    public float MinRandomYPufferfishfishSpawn;
    public float MaxRandomYPufferfishfishSpawn;


    //Squid Elements
    public Transform prefabEvilSquid;
    public Transform instanceprefabEvilSquid;
    /// <summary>
    /// Raised after each squid spawn. It switches the delay range, and from 4 on, spawnEvilSquid
    /// places two squids.
    /// </summary>
    public int SquidType;
    public float RandomSquidSpawnCounter;//the counter 
    public float RandomSquidSpawnTime;//this is assigned a random float between a range 
    public float minSquidSpawn;//smallest random number
    public float maxSquidSpawn;//biggest random number
    public float randomXSquidhSpawn;
    public float randomYSquidSpawn;
    public float MinRandomXSquidSpawn;
    public float MaxRandomXSquidSpawn;
    public float MinRandomYSquidfishSpawn;
    public float MaxRandomYSquidfishSpawn;



    //GENERAL STUFF
    public Transform prefabSpawnFish;
    /// <summary>
    /// Shared scratch position for every spawn: it holds viewport coordinates, is converted to
    /// world space, then goes to Instantiate. As a Vector2 it drops the converted z, so each
    /// instance starts at z 0 and needs SetZ or Translate for depth.
    /// </summary>
    public Vector2 vector;
    private Ray ray; //ray variable definition
    /// <summary>
    /// Physics.Raycast only hits 3D colliders, so clickable objects need one.
    /// </summary>
    private RaycastHit hit; //raycast variable definition

    // Use this for initialization
    public virtual void Start()
    {
        // Start resets stage and bubble timer but not the enemy counters, which keep their
        // inspector values.
        sceneLevel = 0;
        randomBubbleTimer = 0;
        // A static field survives scene loads, so it is zeroed here.
        SpawnTheMenu.fishCount = 0;

        vector = new Vector3(0.5f, 0.5f);
        // Viewport (0.5, 0.5) is the screen centre. The z is dropped on assignment, so the
        // translate below moves the background from z 0 to z 10.
        vector = Camera.main.ViewportToWorldPoint(vector);
        instanceBG = Instantiate(prefabBG, vector, Quaternion.identity) as Transform;
        instanceBG.transform.Translate(0, 0, 10);
        // Update sets Danger on this Animator: 1 while any spawn is near and 0 right after one.
        animationBG = (Animator)instanceBG.GetComponentInChildren(typeof(UnityEngine.Animator));


        ///////////////
        vector = new Vector3(0.07f, 0.85f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        InstancenoobifshButton = Instantiate(noobifshButton, vector, Quaternion.identity) as Transform;
        // Buttons and the first tag sit at z -8, separate from the clam at 6 and enemies at 0 or
        // -5.
        SetZ(InstancenoobifshButton, -8);
        ////////////
        vector = new Vector3(0.31f, 0.85f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        InstanceclammisButton = Instantiate(clammisButton, vector, Quaternion.identity) as Transform;
        SetZ(InstanceclammisButton, -8);
        /////////////
        vector = new Vector3(0.31f, 0.96f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        InstanceclammisPriceTag1 = Instantiate(clammisPriceTag1, vector, Quaternion.identity) as Transform;

        SetZ(InstanceclammisPriceTag1, -8);

        

        // First due times come from the inspector ranges. The float Random.Range can return either
        // bound.
        RandomBomberSharkSpawnTime = Random.Range(minBomberSharkSpawn, maxBomberSharkSpawn);
        RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
        RandomSquidSpawnTime = Random.Range(minSquidSpawn, maxSquidSpawn);
        RandomTigerSharkSpawnTime = Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);

       

        vector = new Vector2(0.7f, 0.1f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        instanceClammis = Instantiate(prefabClammis, vector, Quaternion.identity) as Transform;
        SetZ(instanceClammis, 6);

    }

    // Update is called once per frame
    public virtual void Update()
    {

        // Adding frame time makes each counter measure seconds since that enemy's last spawn.
        RandomBomberSharkSpawnCounter += Time.deltaTime; //increases by a second per second, so equalTime+1
        RandomTigerSharkSpawnCounter += Time.deltaTime;
        RandomPufferfishSpawnCounter += Time.deltaTime;
        RandomSquidSpawnCounter += Time.deltaTime;
        randomBubbleTimer += Time.deltaTime;

        /////////////////////////////////////danger zone/////////////////////////////////////////

        if (RandomBomberSharkSpawnCounter >= RandomBomberSharkSpawnTime - 3 || RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime - 3 ||
            RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime - 3 || RandomSquidSpawnCounter >= RandomSquidSpawnTime - 3)
        {
            // Reached when any counter is within 3 seconds of its due time. For a due time of
            // 65.4, the warning starts once that counter reaches 62.4.
            animationBG.SetInteger("Danger", 1);

            // The null checks keep a single warning and a single loop object across the many
            // frames the condition holds. After Destroy, Unity reports the reference as null, so a
            // later danger period recreates them.
            if (instanceDangerText == null)
            {
                vector = new Vector2(0.5f, 0.3f);
                vector = Camera.main.ViewportToWorldPoint(vector);
                instanceDangerText = Instantiate(DangerText, vector, Quaternion.identity) as Transform;
                SetZ(instanceDangerText, -7);
            }


            if (instancedangerLoopSound == null)
            {
                vector = new Vector2(0.5f, 0.5f);
                vector = Camera.main.ViewportToWorldPoint(vector);
                instancedangerLoopSound = Instantiate(dangerLoopSound, vector, Quaternion.identity) as Transform;
            }
        }

        ////////////////////////////////////end of danger zone/////////////////////////////////////
        /////////////////BOMBER SHARKS//////BOMBER SHARKS//////////BOMBER SHARKS//////////BOMBER SHARKS/////////

        if (RandomBomberSharkSpawnCounter >= RandomBomberSharkSpawnTime)
        {

            animationBG.SetInteger("Danger", 0);

            // Every spawn branch clears the warning whichever timer raised it. If another timer is
            // still within 3 seconds, the next frame raises it again.
            Destroy(instanceDangerText.gameObject);
            Destroy(instancedangerLoopSound.gameObject);

            spawnBomberShark();

            // Trace with sharkType starting at 0: the first spawn makes it 1 and keeps the
            // inspector range. The second makes it 2, so the delay is drawn from 65 to 66. The
            // third makes it 3, giving 70 to 71, which then stays for all later spawns.
            sharkType++;

            if (sharkType == 2)
            {
                minBomberSharkSpawn = 65;
                maxBomberSharkSpawn = 66;
            }
            if (sharkType == 3)
            {
                minBomberSharkSpawn = 70;
                maxBomberSharkSpawn = 71;
            }



            // The new delay counts from this frame because the counter is zeroed next. Overshoot
            // past the due time is discarded.
            RandomBomberSharkSpawnTime = Random.Range(minBomberSharkSpawn, maxBomberSharkSpawn);
            RandomBomberSharkSpawnCounter = 0; //counter is set back to zero
        }

        /////////////////TIGER SHARKS//////TIGER SHARKS//////////TIGER SHARKS//////////TIGER SHARKS/////////

        if (RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime)
        {

            animationBG.SetInteger("Danger", 0);
            Destroy(instanceDangerText.gameObject);
            Destroy(instancedangerLoopSound.gameObject);

            spawnTigerShark();

            

            // Tiger sharks use the inspector range for every spawn.
            RandomTigerSharkSpawnTime = Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);
            RandomTigerSharkSpawnCounter = 0; //counter is set back to zero
        }

        /////////////////SQUIDS //////Squids//////Squids//////Squids//////

        if (RandomSquidSpawnCounter >= RandomSquidSpawnTime)
        {

            animationBG.SetInteger("Danger", 0);
            Destroy(instanceDangerText.gameObject);
            Destroy(instancedangerLoopSound.gameObject);

            spawnEvilSquid();
            
            // Raised after spawnEvilSquid runs. Starting from 0, the fourth spawn still places one
            // squid, and paired spawns begin with the fifth.
            SquidType++;

            if (SquidType == 2)
            {
                minSquidSpawn = 45;
                maxSquidSpawn = 46;
            }
            // From the third increment on, the range widens to 76 to 92 seconds.
            if (SquidType > 2)
            {
                minSquidSpawn = 76;
                maxSquidSpawn = 92;
            }

            RandomSquidSpawnTime = Random.Range(minSquidSpawn, maxSquidSpawn);
            RandomSquidSpawnCounter = 0; //counter is set back to zero
        }

        /////////////////PufferFish//////PufferFish////////PufferFish/////////////PufferFish//////////PufferFish//////PufferFish//////


        if (RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime)
        {
            animationBG.SetInteger("Danger", 0);
            Destroy(instanceDangerText.gameObject);
            Destroy(instancedangerLoopSound.gameObject);

            spawnPufferfish();
            // At 2 the delay range becomes 89 to 90 seconds, and every later count uses 74 to 75.
            pufferType++;

            if (pufferType == 2)
            {
                minPufferfishSpawn = 89;
                maxPufferfishSpawn = 90;
            }
            if (pufferType > 2)
            {
                minPufferfishSpawn = 74;
                maxPufferfishSpawn = 75;
            }


            RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
            RandomPufferfishSpawnCounter = 0; //counter is set back to zero
        }

        /////////Bubbles/////////////////////Bubbles/////////////////////Bubbles/////////////////////////Bubbles/////////////////////////
        if (randomBubbleTimer >= 10)
        {



            // Resetting to zero means bubbles come every 10 seconds or slightly more, since frame
            // overshoot is lost.
            randomBubbleTimer = 0;

            // Bubbles fall within the middle 60% of the width and between 15% and 25% of the
            // height.
            var x = Random.Range(0.2f, 0.8f);
            var y = Random.Range(0.15f, 0.25f);

            vector = new Vector2(x, y);
            vector = Camera.main.ViewportToWorldPoint(vector);
            // spawnRandomBubbles reads the shared vector, so vector must be set right before this
            // call.
            spawnRandomBubbles();

            

        }



        //Mouse Click and Mouse Pointer Mechanics/////////
        if (Input.GetMouseButtonDown(0)) //mouse click down 
        {
            // Only the frame the left button goes down is handled, and only the nearest collider
            // hit decides the action.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition); //pointing rays towards an actual point that appears on-screen
            if (Physics.Raycast(ray, out hit))   //raycasting
            {
                //Spawn Objects 
                if (hit.transform.tag == "UpgradeClam")
                {
                    Debug.Log(sceneLevel);
                    // A purchase needs at least the current price and subtracts exactly that price
                    // from the shared static gold total.
                    if (GoldScore.playersGold >= goldScoreLimit)
                    {
                        // The stage rises first, then the branches below set the next price. With
                        // prices 100, 250 and 500, a player holding 300 reaches stage 1, keeps 200
                        // and now needs 250.
                        sceneLevel++;
                        GoldScore.playersGold -= goldScoreLimit;
                        // Stage 1 changes only the button sprite and price tag. The clam sprite
                        // first changes at stage 2.
                        if (sceneLevel == 1)
                        {

                           ((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl2;
                           /////////////////
                            goldScoreLimit = goldScoreLimitLvl2;
                            // The old tag is destroyed and its successor is created at the same
                            // viewport point, at z -4 instead of -8.
                            Destroy(InstanceclammisPriceTag1.gameObject);
                            vector = new Vector3(0.31f, 0.96f);
                            vector = Camera.main.ViewportToWorldPoint(vector);
                            InstanceclammisPriceTag2 = Instantiate(clammisPriceTag2, vector, Quaternion.identity) as Transform;
                            SetZ(InstanceclammisPriceTag2, -4);
                        }
                        else if (sceneLevel == 2)
                        {

                            ((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl3;


                            ((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl2;

                            goldScoreLimit = goldScoreLimitLvl3;
                            Destroy(InstanceclammisPriceTag2.gameObject);
                            vector = new Vector3(0.31f, 0.96f);
                            vector = Camera.main.ViewportToWorldPoint(vector);
                            InstanceclammisPriceTag3 = Instantiate(clammisPriceTag3, vector, Quaternion.identity) as Transform;
                            SetZ(InstanceclammisPriceTag3, -4);
                        }
                        // Logs the stage again, now after the increment and the stage branches.
                        Debug.Log(sceneLevel);

                        // A separate if, reached after the branches above. At stage 3 the price
                        // stays at the Lvl3 value and the third tag stays shown.
                        if (sceneLevel == 3)
                        {
                            ((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl3;

                            // Only the button root's BoxCollider is removed, so raycasts stop
                            // hitting the button through it and further upgrade clicks no longer
                            // register there.
                            Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));
                            ///////////////

                            vector = new Vector3(0.7f, -0.02f);
                            vector = Camera.main.ViewportToWorldPoint(vector);
                            instanceendOflevelLight = Instantiate(endOflevelLightprefab, vector, Quaternion.identity) as Transform;
                            // Placed just below the bottom edge (viewport y -0.02), then turned 90
                            // degrees about x.
                            instanceendOflevelLight.Rotate(90, 0, 0);

                            // The pearl is placed in world units, 0.02 below the clam's position,
                            // not from a viewport point.
                            vector = new Vector3(instanceClammis.transform.position.x, instanceClammis.transform.position.y - 0.02f);
                            InstancePerlPrefab = Instantiate(perlPrefab, vector, Quaternion.identity) as Transform;
                            SetZ(InstancePerlPrefab, 4);

                        }
                    }
                }
                else if (hit.transform.tag == "vicshopbutton")
                {
                    // Application.LoadLevel replaces the current scene with the named one.
                    Application.LoadLevel("UnlockPetsScene");
                }
                else if (hit.transform.tag == "viclevelbutton")
                {
                    Application.LoadLevel("ChooseLevelScene");
                }
                else if (hit.transform.tag == "vicrestartbutton")
                {
                    // The restart button always loads the scene named level1.
                    Application.LoadLevel("level1");
                }
                else if (hit.transform.tag == "vicmenubutton")
                {
                    Application.LoadLevel("MainMenu");
                }
            }
        }

    }

    ////////////////////////////BOMBER SHARKS CONDITIONING/////////////////////////////////

    public virtual void spawnBomberShark()
    {

        // The min and max fields are viewport fractions, since the roll goes through
        // ViewportToWorldPoint. 0 to 1 spans the visible screen.
        randomXBomberSharkSpawn = Random.Range(MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn);
        randomYBomberSharkSpawn = Random.Range(MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn);



        vector = new Vector2(randomXBomberSharkSpawn, randomYBomberSharkSpawn);
        vector = Camera.main.ViewportToWorldPoint(vector);
        // Only the newest shark is referenced here. Earlier ones remain in the scene without a
        // reference from this class.
        instanceBomberShark = Instantiate(BomberShark, vector, Quaternion.identity) as Transform;

        SetZ(instanceBomberShark, 0);




    }
    ////////////////////////////BOMBER SHARKS CONDITIONING/////////////////////////////////



    ////////////////////////////TIGER SHARKS CONDITIONING/////////////////////////////////

    public virtual void spawnTigerShark()
    {

        randomXTigerSharkSpawn = Random.Range(MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
        randomYTigerSharkSpawn = Random.Range(MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);



        vector = new Vector2(randomXTigerSharkSpawn, randomYTigerSharkSpawn);
        vector = Camera.main.ViewportToWorldPoint(vector);
        instanceTigerShark = Instantiate(prefabTigerShark, vector, Quaternion.identity) as Transform;

        // Same depth as bomber sharks, in front of the clam at 6 and behind the squids and
        // pufferfish at -5.
        SetZ(instanceTigerShark, 0);




    }
    ////////////////////////////Squid CONDITIONING/////////////////////////////////

    public virtual void spawnEvilSquid()
    {
        // From SquidType 4 on, this block adds a squid before the unconditional one below, each at
        // its own random point.
        if (SquidType >= 4)
        {
            randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
            randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);



            vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
            vector = Camera.main.ViewportToWorldPoint(vector);
            instanceprefabEvilSquid = Instantiate(prefabEvilSquid, vector, Quaternion.identity) as Transform;

            SetZ(instanceprefabEvilSquid, -5);




            // Squids are turned 90 degrees about z after placement.
            instanceprefabEvilSquid.Rotate(0, 0, 90);

        }

        // This spawn runs on every call, so each call places at least one squid.
        randomXSquidhSpawn = Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
        randomYSquidSpawn = Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);



        vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
        vector = Camera.main.ViewportToWorldPoint(vector);
        // When two squids are placed, this field ends up holding the second one.
        instanceprefabEvilSquid = Instantiate(prefabEvilSquid, vector, Quaternion.identity) as Transform;

        SetZ(instanceprefabEvilSquid, -5);




        instanceprefabEvilSquid.Rotate(0, 0, 90);

    }
    ////////////////////////////PUFFERFISH CONDITIONING/////////////////////////////////

    public virtual void spawnPufferfish()
    {
        // Two pufferfish per call, each at its own roll. The field ends up holding the second.
        for (var i = 0; i < 2; i++)
        {
            randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
            randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);



            vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
            vector = Camera.main.ViewportToWorldPoint(vector);
            // Pufferfish share depth -5 with the squids, in front of the sharks at 0.
            instanceprefabPufferfish = Instantiate(prefabPufferfish, vector, Quaternion.identity) as Transform;

            SetZ(instanceprefabPufferfish, -5);


        }

    }
    ////////////////////////////RandomBubbles/////////////////////////////////

    public virtual void spawnRandomBubbles()
    {
        // Uses the vector field that Update set just before the call, and the instance is not
        // stored.
        Instantiate(prefabBubbles, vector, Quaternion.identity);
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Replaces only the world z, keeping x and y. It is needed because positions built from the
    /// Vector2 field carry no depth.
    /// </summary>
    private static void SetZ(Transform target, float z)
    {
        Vector3 position = target.position;
        position.z = z;
        target.position = position;
    }

}
