/*
 * Runs one Unity level scene, placing every object by converting viewport coordinates to world
 * space and then setting its z for draw order. Start places the background, two buttons, a price
 * tag and the clam, and draws the first random delay for each of three enemy kinds. Each frame,
 * Update advances those timers. Within 3 seconds of any enemy timer it shows a danger animation,
 * text and looping sound; when a timer runs out it removes them, spawns that enemy and draws a new
 * delay. Update also spawns a bubble every 10 seconds and raycasts mouse clicks, either to buy
 * clam upgrades with gold or to load other scenes.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class SpawnMenuControllerLevel9 : MonoBehaviour
{
    //audio
   
    public AudioClip onUpgradeClickSound;
    public Transform dangerLoopSound;
    private Transform instancedangerLoopSound;
    public AudioClip SpawnEnemySound;
    public AudioClip perlAppearSound;

    /// <summary>
    /// Resets the upgrade stage, the bubble timer and the static SpawnTheMenu.fishCount on every
    /// scene start, so values from an earlier run do not carry over.
    /// </summary>
    public void Start()
    {
        sceneLevel = 0;
        randomBubbleTimer = 0;
        SpawnTheMenu.fishCount = 0;

        vector = new Vector2(0.5f, 0.5f);
        // Putting the result back into a Vector2 drops z, so each Instantiate below starts the
        // object at z 0, and its z is set afterwards.
        vector = Camera.main.ViewportToWorldPoint(vector);
        instanceBG = Instantiate(prefabBG, vector, Quaternion.identity);
        // With an identity rotation, local z equals world z, so this moves the background 10 units
        // further from the camera.
        instanceBG.transform.Translate(0, 0, 10);
        // The background's child Animator takes the "Danger" integer that Update sets to 1 or 0.
        animationBG = instanceBG.GetComponentInChildren(typeof(Animator)) as Animator;

        //upgrade food button and icon
        vector = new Vector2(0.07f, 0.85f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        InstancenoobifshButton = Instantiate(noobifshButton, vector, Quaternion.identity);
        Vector3 noobifshButtonPosition = InstancenoobifshButton.position;
        // z -4 puts the button in front of the clam at z 6 and the background at z 10.
        noobifshButtonPosition.z = -4;
        InstancenoobifshButton.position = noobifshButtonPosition;

        //upgrade weapon button and icon
        vector = new Vector2(0.31f, 0.85f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        InstanceclammisButton = Instantiate(clammisButton, vector, Quaternion.identity);
        Vector3 clammisButtonPosition = InstanceclammisButton.position;
        clammisButtonPosition.z = -4;
        InstanceclammisButton.position = clammisButtonPosition;

        //upgradeweaponprice
        vector = new Vector2(0.31f, 0.96f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        InstanceclammisPriceTag1 = Instantiate(clammisPriceTag1, vector, Quaternion.identity);
        Vector3 priceTag1Position = InstanceclammisPriceTag1.position;
        priceTag1Position.z = -4;
        InstanceclammisPriceTag1.position = priceTag1Position;

        // Float Random.Range includes both ends, so each first delay falls between its min and max
        // seconds.
        RandomSharkSpawnTime = Random.Range(minSharkSpawn, maxSharkSpawn);
        RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
        RandomDeepfishBlackSpawnTime = Random.Range(minDeepfishBlackSpawn, maxDeepfishBlackSpawn);

        //clammis
        vector = new Vector2(0.7f, 0.1f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        instanceClammis = Instantiate(prefabClammis, vector, Quaternion.identity);
        Vector3 clammisPosition = instanceClammis.position;
        // The clam sits at z 6, behind the buttons and the fish.
        clammisPosition.z = 6;
        instanceClammis.position = clammisPosition;
    }

    /// <summary>
    /// Timers grow by frame time. The order of the blocks matters: the warning is raised before any
    /// spawn is checked, and each spawn block removes the warning objects.
    /// </summary>
    public void Update()
    {

        RandomSharkSpawnCounter += Time.deltaTime;
        RandomPufferfishSpawnCounter += Time.deltaTime;
        RandomDeepfishBlackSpawnCounter += Time.deltaTime;
        randomBubbleTimer += Time.deltaTime;

        // The warning starts 3 seconds before the earliest due spawn. For example, with
        // RandomSharkSpawnTime 20, it turns on once RandomSharkSpawnCounter reaches 17. It stays
        // on each frame until one of the timers fires.
        if(RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime -3 || RandomSharkSpawnCounter >= RandomSharkSpawnTime - 3
            || RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime - 3)
        {
            animationBG.SetInteger("Danger", 1);

            // Unity treats a destroyed object as null, so a new text appears only after the
            // previous one was destroyed, and at most one exists at a time.
            if (instanceDangerText == null)
            {
                vector = new Vector2(0.5f, 0.3f);
                vector = Camera.main.ViewportToWorldPoint(vector);
                instanceDangerText = Instantiate(DangerText, vector, Quaternion.identity);
                Vector3 dangerTextPosition = instanceDangerText.position;
                dangerTextPosition.z = -7;
                instanceDangerText.position = dangerTextPosition;
            }

            if(instancedangerLoopSound == null)
            {
                vector = new Vector2(0.5f,0.5f);
                vector = Camera.main.ViewportToWorldPoint(vector);
                // The looping danger sound is a prefab placed at the screen center and is removed
                // the same way as the text.
                instancedangerLoopSound = Instantiate(dangerLoopSound, vector, Quaternion.identity);
            }
        }

        // The checks run in the order pufferfish, shark, deepfish, so two timers can fire in the
        // same frame.
        if (RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime)
        {
            animationBG.SetInteger("Danger", 0);
            Destroy(instanceDangerText.gameObject);
            Destroy(instancedangerLoopSound.gameObject);
            spawnPufferfish();
            // spawnPufferfish reads pufferType before this increment. Starting from 0, the first
            // two spawns use prefabPufferfish, and from the third on they use prefabPufferfish2.
            pufferType++;
            RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
            // The counter goes back to 0 only after a new delay is drawn, so the next warning uses
            // the new time.
            RandomPufferfishSpawnCounter = 0;
        }

        // sharktimer;
        // spawn shark asset;         
        if (RandomSharkSpawnCounter >= RandomSharkSpawnTime)
        {
            animationBG.SetInteger("Danger", 0);
            Destroy(instanceDangerText.gameObject);
            Destroy(instancedangerLoopSound.gameObject);
            spawnGreatShark();
            // spawnGreatShark switches to prefabGreatShark2 once sharkType is 4. Starting from 0,
            // that is from the fifth shark spawn on.
            sharkType++;
            RandomSharkSpawnTime = Random.Range(minSharkSpawn, maxSharkSpawn);
            RandomSharkSpawnCounter = 0;
        }

        if (RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime)
        {
            animationBG.SetInteger("Danger", 0);
            Destroy(instanceDangerText.gameObject);
            Destroy(instancedangerLoopSound.gameObject);
            spawnDeepfishBlack();
            deepType++;
            // The deepfish gets a new random delay in the same way as the other two enemies.
            RandomDeepfishBlackSpawnTime = Random.Range(minDeepfishBlackSpawn, maxDeepfishBlackSpawn);
            RandomDeepfishBlackSpawnCounter = 0;
        }

        // randombubbletimer
        // spawn bubble asset;         
        if (randomBubbleTimer >= 10)
        {
            // The bubble timer is reset rather than reduced by 10, so any time past 10 seconds is
            // dropped.
            randomBubbleTimer = 0;

            float rand1 = Random.Range(0.2f,0.8f);
            float rand2 = Random.Range(0.15f, 0.25f);

            // The bubble point is random in viewport x 0.2–0.8 and y 0.15–0.25, near the bottom of
            // the screen.
            vector = new Vector2(rand1,rand2);
            vector = Camera.main.ViewportToWorldPoint(vector);
            // spawnRandomBubbles takes its position from the shared vector field, so vector has to
            // be set before this call.
            spawnRandomBubbles();
        }
        

     if (Input.GetMouseButtonDown(0))
        {

            // Physics.Raycast only hits 3D colliders, so clickable objects need one to be found by
            // their tag.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                //gatekeepers

                if (hit.transform.tag == "UpgradeClam")
                {
                    Debug.Log(sceneLevel);
                        // An upgrade needs at least goldScoreLimit gold. With 150 gold and a limit
                        // of 100, sceneLevel goes up by 1 and 50 gold is left.
                        if (GoldScore.playersGold >= goldScoreLimit)
                        {
                            sceneLevel++;
                            GoldScore.playersGold = GoldScore.playersGold - goldScoreLimit;

                            // Stage 1 swaps the button sprite, raises the price to
                            // goldScoreLimitLvl2 and replaces price tag 1 with tag 2 at the same
                            // viewport spot.
                            if (sceneLevel == 1)
                            {
                            InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammisButtonLvl2;
                                goldScoreLimit = goldScoreLimitLvl2;
                                Destroy(InstanceclammisPriceTag1.gameObject);
                                // spawn price Tag
                                vector = new Vector2(0.31f, 0.96f);
                                vector = Camera.main.ViewportToWorldPoint(vector);
                                InstanceclammisPriceTag2 = Instantiate(clammisPriceTag2, vector, Quaternion.identity);
                                Vector3 priceTag2Position = InstanceclammisPriceTag2.position;
                                priceTag2Position.z = -4;
                                InstanceclammisPriceTag2.position = priceTag2Position;
                            }
                            else if (sceneLevel == 2)
                            {

                            // Stage 2 swaps both the button and the clam sprite, raises the price
                            // to goldScoreLimitLvl3 and replaces tag 2 with tag 3.
                            InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammisButtonLvl3;
                                instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammislvl2;
                                goldScoreLimit = goldScoreLimitLvl3;
                                Destroy(InstanceclammisPriceTag2.gameObject);

                                // spawn price Tag
                                vector = new Vector2(0.31f, 0.96f);
                                vector = Camera.main.ViewportToWorldPoint(vector);
                                InstanceclammisPriceTag3 = Instantiate(clammisPriceTag3, vector, Quaternion.identity);
                                Vector3 priceTag3Position = InstanceclammisPriceTag3.position;
                                priceTag3Position.z = -4;
                                InstanceclammisPriceTag3.position = priceTag3Position;
                            }
                        Debug.Log(sceneLevel);
                        //sceneLevel == 3 = won
                            if (sceneLevel == 3) {
                            instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = clammislvl3;

                             // Raycasts only hit colliders, so removing the button's BoxCollider
                             // stops later clicks from reaching it.
                             Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider))); // turns button off. 

                            //spawn light
                            vector = new Vector2(0.7f, -0.02f);
                            // Viewport y -0.02 is just below the bottom edge of the screen, at the
                            // clam's x of 0.7.
                            vector = Camera.main.ViewportToWorldPoint(vector);
                            instanceendOflevelLight = Instantiate(endOflevelLightprefab, vector, Quaternion.identity);
                            // The light is turned 90 degrees about x from its prefab's
                            // orientation.
                            instanceendOflevelLight.Rotate(90, 0, 0);
                            //spawn perl
                            vector = new Vector2(instanceClammis.transform.position.x, instanceClammis.transform.position.y-0.02f );
                             // The perl position is taken from the clam's world position, not from
                             // the viewport, so the 0.02 is in world units. It is then placed at z
                             // 4, in front of the clam.
                             InstancePerlPrefab = Instantiate(perlPrefab, vector, Quaternion.identity);
                             Vector3 perlPosition = InstancePerlPrefab.position;
                             perlPosition.z = 4;
                             InstancePerlPrefab.position = perlPosition;
                        }
                    }
                }

                else if (hit.transform.tag == "vicshopbutton")
                {
                    // Each victory-screen tag loads a scene by name, and this replaces the current
                    // scene.
                    Application.LoadLevel("UnlockPetsScene");
                }
                else if (hit.transform.tag == "viclevelbutton")
                {
                    Application.LoadLevel("ChooseLevelScene");
                }
                else if (hit.transform.tag == "vicrestartbutton")
                {
                    Application.LoadLevel("level1");
                }
                else if (hit.transform.tag == "vicmenubutton")
                {
                    Application.LoadLevel("MainMenu");
                }
                
                }
         }

         
    }


    /// <summary>
    /// Spawns two sharks per call, each at its own random viewport point within the configured x
    /// and y bounds, with z set to 0. instanceGreatShark keeps only the second one.
    /// </summary>
    public virtual void spawnGreatShark()
    {
        // sharkType is counted in Update after each call, so this test uses the number of earlier
        // shark spawns.
        if (sharkType >= 4) // spawns stronger shark
        {
            for (int i = 0; i < 2; i++)
            {
                randomXSharkSpawn = Random.Range(MinRandomXSharkSpawn, MaxRandomXSharkSpawn);
                randomYSharkSpawn = Random.Range(MinRandomYSharkSpawn, MaxRandomYSharkSpawn);

                vector = new Vector2(randomXSharkSpawn, randomYSharkSpawn);
                vector = Camera.main.ViewportToWorldPoint(vector);
                instanceGreatShark = Instantiate(prefabGreatShark2, vector, Quaternion.identity);
                Vector3 sharkPosition = instanceGreatShark.position;
                sharkPosition.z = 0;
                instanceGreatShark.position = sharkPosition;
            }
        }
        else
        {
            for (int i = 0; i < 2; i++)
            {
                randomXSharkSpawn = Random.Range(MinRandomXSharkSpawn, MaxRandomXSharkSpawn);
                randomYSharkSpawn = Random.Range(MinRandomYSharkSpawn, MaxRandomYSharkSpawn);

                vector = new Vector2(randomXSharkSpawn, randomYSharkSpawn);
                vector = Camera.main.ViewportToWorldPoint(vector);

                instanceGreatShark = Instantiate(prefabGreatShark, vector, Quaternion.identity);
                Vector3 sharkPosition = instanceGreatShark.position;
                sharkPosition.z = 0;
                instanceGreatShark.position = sharkPosition;
            }
        }
    }

    /// <summary>
    /// Spawns two pufferfish per call at random viewport points and z -5. After two earlier spawns
    /// it uses the second prefab instead.
    /// </summary>
    public virtual void spawnPufferfish()
    {
        if (pufferType >= 2)
        {
            for (int i = 0; i < 2; i++)
            {
                randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
                randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);

                vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
                vector = Camera.main.ViewportToWorldPoint(vector);
                instanceprefabPufferfish = Instantiate(prefabPufferfish2, vector, Quaternion.identity);
                Vector3 pufferfishPosition = instanceprefabPufferfish.position;
                pufferfishPosition.z = -5;
                instanceprefabPufferfish.position = pufferfishPosition;
            }
        }
        else
        {
            for (int i = 0; i < 2; i++)
            {
                randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
                randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);

                vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
                vector = Camera.main.ViewportToWorldPoint(vector);

                instanceprefabPufferfish = Instantiate(prefabPufferfish, vector, Quaternion.identity);
                Vector3 pufferfishPosition = instanceprefabPufferfish.position;
                pufferfishPosition.z = -5;
                instanceprefabPufferfish.position = pufferfishPosition;
            }
        }
    }

    /// <summary>
    /// Spawns one deepfish per call at a random viewport point and z -8, always from the same
    /// prefab.
    /// </summary>
    public virtual void spawnDeepfishBlack()
    {

        randomXDeepfishBlackSpawn = Random.Range(MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn);
        randomYDeepfishBlackSpawn = Random.Range(MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn);

        vector = new Vector2(randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
        vector = Camera.main.ViewportToWorldPoint(vector);

        instanceprefabDeepfishBlack = Instantiate(prefabDeepfishBlack, vector, Quaternion.identity);
        Vector3 deepfishPosition = instanceprefabDeepfishBlack.position;
        deepfishPosition.z = -8;
        instanceprefabDeepfishBlack.position = deepfishPosition;
    }

    /// <summary>
    /// Uses whatever the shared vector field holds at the time of the call. In Update that is the
    /// random low point just computed, and the bubble stays at z 0.
    /// </summary>
    public virtual void spawnRandomBubbles()
    {

        Instantiate(prefabBubbles,vector,Quaternion.identity);


        
    }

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


    public Transform perlPrefab; // perl
    private Transform InstancePerlPrefab;

    public Transform endOflevelLightprefab;
    private Transform instanceendOflevelLight;
    /// <summary>
    /// A shared scratch position written before nearly every Instantiate; spawnRandomBubbles reads
    /// it as its spawn point.
    /// </summary>
    public Vector2 vector;
    private Ray ray;
    private RaycastHit hit;
    public Sprite clammisButtonLvl2;
    public Sprite clammisButtonLvl3;

    /// <summary>
    /// Upgrade stage: 0 at start, and 1, 2 and 3 after each purchase, where 3 ends the level.
    /// </summary>
    public int sceneLevel; //sets the starting value

    //gold Score
    public int goldScoreLimit; //sets the gold required
    /// <summary>
    /// The prices for the second and third purchase; the first uses goldScoreLimit as set in the
    /// Inspector.
    /// </summary>
    public int goldScoreLimitLvl2;
    public int goldScoreLimitLvl3;

    public Animator animationBG;

    // bubble assets
    // randombubbletimer; 
    public Transform prefabBubbles;
    /// <summary>
    /// Seconds since the last bubble spawn, reset to 0 after 10.
    /// </summary>
    public float randomBubbleTimer;

    //Danger!

    public Transform DangerText;
    /// <summary>
    /// The on-screen warning instance, null when no warning is shown.
    /// </summary>
    private Transform instanceDangerText;


    // shark assets:
    public Transform prefabGreatShark;
    public Transform prefabGreatShark2;
    /// <summary>
    /// Number of shark spawns so far, used to pick the prefab.
    /// </summary>
    public int sharkType;
    public Transform instanceGreatShark;
    /// <summary>
    /// The counter grows by frame time and fires a spawn when it reaches RandomSharkSpawnTime,
    /// which is drawn between minSharkSpawn and maxSharkSpawn.
    /// </summary>
    public float RandomSharkSpawnCounter;
    public float RandomSharkSpawnTime;
    public float minSharkSpawn;
    public float maxSharkSpawn;
    public float randomXSharkSpawn;
    public float randomYSharkSpawn;
    /// <summary>
    /// Viewport bounds, from 0 to 1 across the screen, for the random shark spawn point.
    /// </summary>
    public float MinRandomXSharkSpawn;
    public float MaxRandomXSharkSpawn;
    public float MinRandomYSharkSpawn;
    public float MaxRandomYSharkSpawn;

    //pufferfish assets:
    public Transform prefabPufferfish;
    public Transform prefabPufferfish2;
    /// <summary>
    /// Number of pufferfish spawns so far; from 2 on, spawnPufferfish uses prefabPufferfish2.
    /// </summary>
    public int pufferType;
    public Transform instanceprefabPufferfish;
    public float RandomPufferfishSpawnCounter;
    public float RandomPufferfishSpawnTime;

    public float minPufferfishSpawn;
    public float maxPufferfishSpawn;
    public float randomXPufferfishSpawn;
    public float randomYPufferfishSpawn;
    /// <summary>
    /// Viewport bounds for the random pufferfish spawn point.
    /// </summary>
    public float MinRandomXPufferfishSpawn;
    public float MaxRandomXPufferfishSpawn;
    public float MinRandomYPufferfishfishSpawn;
    public float MaxRandomYPufferfishfishSpawn;

    //deepfishblack assets:
    public Transform prefabDeepfishBlack;
    public int deepType;
    private Transform instanceprefabDeepfishBlack;
    /// <summary>
    /// Counts up to RandomDeepfishBlackSpawnTime, after which Update spawns a deepfish and resets
    /// it to 0.
    /// </summary>
    public float RandomDeepfishBlackSpawnCounter;
    public float RandomDeepfishBlackSpawnTime;

    public float minDeepfishBlackSpawn;
    public float maxDeepfishBlackSpawn;
    public float randomXDeepfishBlackSpawn;
    public float randomYDeepfishBlackSpawn;
    /// <summary>
    /// Viewport bounds for the random deepfish spawn point.
    /// </summary>
    public float MinRandomXDeepfishBlackSpawn;
    public float MaxRandomXDeepfishBlackSpawn;
    public float MinRandomYDeepfishBlackSpawn;
    public float MaxRandomYDeepfishBlackSpawn;

    public Transform prefabSpawnFish;


}
