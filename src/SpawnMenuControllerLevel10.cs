/*
 * Runs one level's scene. Start builds the background, menu buttons, first price tag and clam, and
 * Update then advances four independent enemy timers, spawns bubbles and handles clicks. Each
 * timer draws a random interval from its min/max range. Three seconds before any timer expires,
 * the background animator's Danger value is set to 1 and one danger text and one looping sound
 * object appear; when a timer expires these are removed and the matching spawn method runs. Clicks
 * are resolved by a physics raycast against tags: clam upgrades spend GoldScore.playersGold in
 * three steps, and other tags load scenes or close an info panel.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SpawnMenuControllerLevel10 : MonoBehaviour
{
    public AudioClip onUpgradeClickSound;
    public Transform dangerLoopSound;
    public AudioClip perlAppearSound;

    /// <summary>
    /// Holds the single live danger-loop object. Update creates it only while this is null and
    /// destroys it when any enemy timer fires.
    /// </summary>
    private Transform instancedangerLoopSound;
    public AudioClip SpawnEnemySound;

    public Sprite clammisButtonLvl2;
    public Sprite clammisButtonLvl3;

    public Animator animationBG;

    public Transform DangerText;
    /// <summary>
    /// Holds the single live danger text, with the same create-once, destroy-on-spawn lifecycle as
    /// instancedangerLoopSound.
    /// </summary>
    private Transform instanceDangerText;

    public Transform rocketsharkInfoPanel;
    /// <summary>
    /// Set when spawnTigerShark shows the info panel, and destroyed by a click on an object tagged
    /// hideRocketshark.
    /// </summary>
    private Transform instancerocketsharkInfoPanel;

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
    /// Upgrade step the clam has reached. Start sets it to 0, each paid upgrade raises it by one,
    /// and step 3 is the last one with an effect.
    /// </summary>
    public int sceneLevel;
    /// <summary>
    /// Price of the next upgrade. It starts at the inspector value and is replaced by
    /// goldScoreLimitLvl2 after step 1 and by goldScoreLimitLvl3 after step 2.
    /// </summary>
    public int goldScoreLimit;
    public int goldScoreLimitLvl2;
    public int goldScoreLimitLvl3;

    public Transform prefabBubbles;
    public float randomBubbleTimer;

    public Transform prefabGreatShark;
    public Transform prefabGreatShark2;
    /// <summary>
    /// Number of great-shark waves spawned so far. spawnGreatShark switches prefab once it reaches
    /// 5.
    /// </summary>
    public int gtype;
    public Transform instanceGreatShark;
    /// <summary>
    /// Seconds since the last great-shark wave, compared against RandomSharkSpawnTime, an interval
    /// drawn from minSharkSpawn..maxSharkSpawn. The tiger shark, pufferfish and squid groups below
    /// follow the same counter, interval and range pattern, plus viewport ranges for the spawn
    /// position.
    /// </summary>
    public float RandomSharkSpawnCounter;
    public float RandomSharkSpawnTime;
    public float minSharkSpawn;
    public float maxSharkSpawn;
    public float randomXSharkSpawn;
    public float randomYSharkSpawn;
    public float MinRandomXSharkSpawn;
    public float MaxRandomXSharkSpawn;
    public float MinRandomYSharkSpawn;
    public float MaxRandomYSharkSpawn;

    public Transform prefabTigerShark;
    public Transform prefabTigerShark2;
    public Transform prefabTigerShark3;

    /// <summary>
    /// Tiger-shark spawn count, read by spawnTigerShark to choose the prefab.
    /// </summary>
    public int sharkType;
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

    public Transform prefabPufferfish;
    public Transform prefabPufferfish2;
    public Transform prefabPufferfish3;

    /// <summary>
    /// Pufferfish spawn count, read by spawnPufferfish to choose the prefab.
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

    public Transform prefabSpawnFish;
    /// <summary>
    /// Scratch position shared by all placement code. Because it is a Vector2, the z of each
    /// ViewportToWorldPoint result is dropped, so objects are instantiated at z 0 and then get
    /// their z set explicitly.
    /// </summary>
    public Vector2 vector;

    private Ray ray;
    private RaycastHit hit;


    public virtual void Start()
    {
        sceneLevel = 0;
        this.randomBubbleTimer = 0;

        // Resets the static fish count held by SpawnTheMenu when the scene starts.
        SpawnTheMenu.fishCount = 0;

        this.vector = new Vector3(0.5f, 0.5f);
        this.vector = Camera.main.ViewportToWorldPoint(vector);
        this.instanceBG = Instantiate(this.prefabBG, vector, Quaternion.identity) as Transform;
        // The background is centred at viewport (0.5, 0.5). Translate moves it 10 units along its
        // own z, which matches world z because it is created with the identity rotation.
        this.instanceBG.transform.Translate(0, 0, 10);
        // Update drives the Danger integer on this animator, found on the background or one of its
        // children.
        this.animationBG = instanceBG.GetComponentInChildren<Animator>() as Animator;

        vector = new Vector3(0.07f, 0.85f);
        this.vector = Camera.main.ViewportToWorldPoint(vector);
        this.InstancenoobifshButton = Instantiate(this.noobifshButton, vector, Quaternion.identity) as Transform;
        // The buttons and the first price tag sit at z -8, against z 6 for the clam and z 10 for
        // the background.
        this.InstancenoobifshButton.position = new Vector3(this.InstancenoobifshButton.position.x, this.InstancenoobifshButton.position.y, -8);

        this.vector = new Vector3(0.31f, 0.85f);
        this.vector = Camera.main.ViewportToWorldPoint(vector);
        this.InstanceclammisButton = Instantiate(this.clammisButton, vector, Quaternion.identity) as Transform;
        this.InstanceclammisButton.position = new Vector3(this.InstanceclammisButton.position.x, this.InstanceclammisButton.position.y, -8);

        this.vector = new Vector3(0.31f, 0.96f);
        this.vector = Camera.main.ViewportToWorldPoint(vector);
        this.InstanceclammisPriceTag1 = Instantiate(this.clammisPriceTag1, vector, Quaternion.identity) as Transform;
        this.InstanceclammisPriceTag1.position = new Vector3(this.InstanceclammisPriceTag1.position.x, this.InstanceclammisPriceTag1.position.y, -8);

        // Draws the first interval for each timer. The counters are not reset here, so they start
        // from whatever value they already hold.
        this.RandomSharkSpawnTime = UnityEngine.Random.Range(this.minSharkSpawn, this.maxSharkSpawn);
        this.RandomPufferfishSpawnTime = UnityEngine.Random.Range(this.minPufferfishSpawn, this.maxPufferfishSpawn);
        this.RandomSquidSpawnTime = UnityEngine.Random.Range(this.minSquidSpawn, this.maxSquidSpawn);
        this.RandomTigerSharkSpawnTime = UnityEngine.Random.Range(this.minTigerSharkSpawn, this.maxTigerSharkSpawn);

        this.vector = new Vector2(0.7f, 0.1f);
        this.vector = Camera.main.ViewportToWorldPoint(vector);
        // Places the clam at viewport (0.7, 0.1), z 6. Upgrade steps 2 and 3 swap its sprite.
        this.instanceClammis = Instantiate(this.prefabClammis, vector, Quaternion.identity) as Transform;
        this.instanceClammis.position = new Vector3(this.instanceClammis.position.x, this.instanceClammis.position.y, 6);
    }


    public virtual void Update()
    {
        // All four counters advance by Time.deltaTime. That value is 0 while the info panel holds
        // Time.timeScale at 0, so no enemy timer moves until the panel is closed.
        this.RandomTigerSharkSpawnCounter = this.RandomTigerSharkSpawnCounter + Time.deltaTime;
        this.RandomSharkSpawnCounter = this.RandomSharkSpawnCounter + Time.deltaTime;
        this.RandomPufferfishSpawnCounter = this.RandomPufferfishSpawnCounter + Time.deltaTime;
        this.RandomSquidSpawnCounter = this.RandomSquidSpawnCounter + Time.deltaTime;

        this.randomBubbleTimer = this.randomBubbleTimer + Time.deltaTime;
        // random bubbles instantiate 
        if (this.randomBubbleTimer >= 10)
        {
            // The timer is set back to 0, not reduced by 10. For example, a timer at 10.02
            // restarts from 0 and the extra 0.02 is lost.
            this.randomBubbleTimer = 0;
            float randomX1 = UnityEngine.Random.Range(0.2f, 0.8f);
            float randomY1 = UnityEngine.Random.Range(0.15f, 0.25f);
            // The bubble position is written into the shared vector before spawnRandomBubbles is
            // called, because that method reads it.
            this.vector = new Vector2(randomX1, randomY1);
            this.vector = Camera.main.ViewportToWorldPoint(vector);
            this.spawnRandomBubbles();
        }

        // Opens the warning window three seconds before any timer fires. For example, with
        // RandomSharkSpawnTime at 40 the warning starts once the counter reaches 37. The condition
        // stays true on every frame of the window, so the null checks below keep a single text and
        // sound object.
        if (this.RandomTigerSharkSpawnCounter >= this.RandomTigerSharkSpawnTime - 3 || this.RandomSharkSpawnCounter >= this.RandomSharkSpawnTime - 3 || this.RandomPufferfishSpawnCounter >= this.RandomPufferfishSpawnTime - 3 || this.RandomSquidSpawnCounter >= this.RandomSquidSpawnTime - 3)
        {
            this.animationBG.SetInteger("Danger", 1);
            if (this.instanceDangerText == null)
            {
                this.vector = new Vector2(0.5f, 0.3f);
                this.vector = Camera.main.ViewportToWorldPoint(vector);
                this.instanceDangerText = Instantiate(this.DangerText, vector, Quaternion.identity) as Transform;
                this.instanceDangerText.position = new Vector3(this.instanceDangerText.position.x, this.instanceDangerText.position.y, -7);
            }
            if (this.instancedangerLoopSound == null)
            {
                this.vector = new Vector2(0.5f, 0.5f);
                this.vector = Camera.main.ViewportToWorldPoint(vector);
                this.instancedangerLoopSound = Instantiate(this.dangerLoopSound, vector, Quaternion.identity) as Transform;
            }
        }

        // When a timer expires, the warning is cleared before the spawn, then the counter returns
        // to 0 and a new interval is drawn. The squid, pufferfish and great-shark blocks below
        // repeat this sequence.
        if (this.RandomTigerSharkSpawnCounter >= this.RandomTigerSharkSpawnTime)
        {
            this.animationBG.SetInteger("Danger", 0);
            Destroy(this.instanceDangerText.gameObject);
            Destroy(this.instancedangerLoopSound.gameObject);

            this.spawnTigerShark();
            // Raised after the spawn, so spawnTigerShark sees the count from before this wave.
            this.sharkType++;
            this.RandomTigerSharkSpawnTime = UnityEngine.Random.Range(this.minTigerSharkSpawn, this.maxTigerSharkSpawn);
            this.RandomTigerSharkSpawnCounter = 0;
        }

        if (this.RandomSquidSpawnCounter >= this.RandomSquidSpawnTime)
        {
            this.animationBG.SetInteger("Danger", 0);
            Destroy(this.instanceDangerText.gameObject);
            Destroy(this.instancedangerLoopSound.gameObject);

            this.spawnEvilSquid();
            this.RandomSquidSpawnTime = UnityEngine.Random.Range(this.minSquidSpawn, this.maxSquidSpawn);
            this.RandomSquidSpawnCounter = 0;
        }

        if (this.RandomPufferfishSpawnCounter >= this.RandomPufferfishSpawnTime)
        {
            this.animationBG.SetInteger("Danger", 0);
            Destroy(this.instanceDangerText.gameObject);
            Destroy(this.instancedangerLoopSound.gameObject);

            this.spawnPufferfish();
            this.pufferType++;
            // After the first pufferfish wave the range is fixed at 85..92. Later waves therefore
            // come every 85 to 92 seconds, with the warning from 82 to 89 seconds; the inspector
            // range only shapes the first interval.
            this.minPufferfishSpawn = 85;
            this.maxPufferfishSpawn = 92;
            this.RandomPufferfishSpawnTime = UnityEngine.Random.Range(this.minPufferfishSpawn, this.maxPufferfishSpawn);
            this.RandomPufferfishSpawnCounter = 0;
        }

        if (this.RandomSharkSpawnCounter >= this.RandomSharkSpawnTime)
        {
            this.animationBG.SetInteger("Danger", 0);
            Destroy(this.instanceDangerText.gameObject);
            Destroy(this.instancedangerLoopSound.gameObject);

            this.spawnGreatShark();
            // Raised after the wave, so spawnGreatShark reads the number of earlier waves.
            this.gtype++;
            this.RandomSharkSpawnTime = UnityEngine.Random.Range(this.minSharkSpawn, this.maxSharkSpawn);
            this.RandomSharkSpawnCounter = 0;
        }

        if (Input.GetMouseButtonDown(0))
        {
            // Physics.Raycast only hits 3D colliders, so each clickable object needs one for its
            // tag to be seen here.
            ray = Camera.main.ScreenPointToRay (Input.mousePosition);
     
            if(Physics.Raycast(ray, out hit)) {
                if (hit.transform.tag == "UpgradeClam")
                {
                    Debug.Log(this.sceneLevel);
                    // Example: with a price of 100 and 250 gold, a click leaves 150 gold and moves
                    // to step 1. With 99 gold nothing changes.
                    if (GoldScore.playersGold >= (this.goldScoreLimit))
                    {
                        // The step is raised before branching, so the first purchase runs the
                        // step-1 branch.
                        this.sceneLevel++;
                        GoldScore.playersGold -= (this.goldScoreLimit);
                        if (this.sceneLevel == 1)
                        {
                            ((SpriteRenderer)this.InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = this.clammisButtonLvl2;
                            this.goldScoreLimit = this.goldScoreLimitLvl2;

                            // The old price tag is destroyed and the next one is created at the
                            // same viewport point, but at z -4 rather than the first tag's -8.
                            Destroy(this.InstanceclammisPriceTag1.gameObject);

                            this.vector = new Vector3(0.31f, 0.96f);
                            this.vector = Camera.main.ViewportToWorldPoint(vector);
                            this.InstanceclammisPriceTag2 = Instantiate(this.clammisPriceTag2, vector, Quaternion.identity) as Transform;
                            this.InstanceclammisPriceTag2.position = new Vector3(this.InstanceclammisPriceTag2.position.x, this.InstanceclammisPriceTag2.position.y, -4);
                        }
                        else if (this.sceneLevel == 2)
                        {
                            ((SpriteRenderer)this.InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = this.clammisButtonLvl3;
                            ((SpriteRenderer)this.instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = this.clammislvl2;
                            this.goldScoreLimit = this.goldScoreLimitLvl3;

                            // Same swap for step 2, replacing the second tag with the third.
                            Destroy(this.InstanceclammisPriceTag2.gameObject);

                            this.vector = new Vector3(0.31f, 0.96f);
                            this.vector = Camera.main.ViewportToWorldPoint(vector);
                            this.InstanceclammisPriceTag3 = Instantiate(this.clammisPriceTag3, vector, Quaternion.identity) as Transform;
                            this.InstanceclammisPriceTag3.position = new Vector3(this.InstanceclammisPriceTag3.position.x, this.InstanceclammisPriceTag3.position.y, -4);
                        }
                        Debug.Log(this.sceneLevel);
                        // Checked separately from the chain above, after the new step is set. A
                        // step above 3 matches no branch and only spends the gold.
                        if (this.sceneLevel == 3)
                        {
                            ((SpriteRenderer)this.instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = this.clammislvl3;

                            // Removes the BoxCollider on the button's root object, which
                            // Physics.Raycast needs in order to hit that object.
                            Destroy(this.InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));

                            this.vector = new Vector3(0.7f, -0.02f);
                            this.vector = Camera.main.ViewportToWorldPoint(vector);
                            this.instanceendOflevelLight = Instantiate(this.endOflevelLightprefab, vector, Quaternion.identity) as Transform;
                            // The end-of-level light is placed just below the bottom edge at
                            // viewport (0.7, -0.02) and turned 90 degrees about x.
                            this.instanceendOflevelLight.Rotate(90, 0, 0);

                            // The pearl appears 0.02 world units below the clam's position, at z
                            // 4.
                            this.vector = new Vector3(this.instanceClammis.transform.position.x, this.instanceClammis.transform.position.y - 0.02f);
                            this.InstancePerlPrefab = Instantiate(this.perlPrefab, vector, Quaternion.identity) as Transform;
                            this.InstancePerlPrefab.position = new Vector3(this.InstancePerlPrefab.position.x, this.InstancePerlPrefab.position.y, 4);
                        }
                    }
                }
                else if (hit.transform.tag == "vicshopbutton")
                    Application.LoadLevel("UnlockPetsScene");
                else if (hit.transform.tag == "viclevelbutton")
                    Application.LoadLevel("ChooseLevelScene");
                else if (hit.transform.tag == "vicrestartbutton")
                    Application.LoadLevel("level1");
                else if (hit.transform.tag == "vicmenubutton")
                    Application.LoadLevel("MainMenu");
                else if (hit.transform.tag == "hideRocketshark")
                {
                    // Closing the panel restores a time scale of 1, which resumes the enemy timers
                    // frozen by spawnTigerShark.
                    Destroy(this.instancerocketsharkInfoPanel.gameObject);
                    Time.timeScale = 1f;
                }
            }
        }
    }

    public virtual void spawnGreatShark()
    {
        // Each wave creates two sharks at independently drawn positions. If gtype starts at 0,
        // waves one to five use prefabGreatShark and every later wave uses prefabGreatShark2.
        if (this.gtype >= 5)
        {
            for (int i = 0; i < 2; i++)
            {
                this.randomXSharkSpawn = UnityEngine.Random.Range(this.MinRandomXSharkSpawn, this.MaxRandomXSharkSpawn);
                this.randomYSharkSpawn = UnityEngine.Random.Range(this.MinRandomYSharkSpawn, this.MaxRandomYSharkSpawn);
                this.vector = new Vector2(randomXSharkSpawn, randomYSharkSpawn);
                this.vector = Camera.main.ViewportToWorldPoint(vector);
                this.instanceGreatShark = Instantiate(this.prefabGreatShark2, vector, Quaternion.identity) as Transform;
                // Every great shark sits at z 0.
                this.instanceGreatShark.position = new Vector3(this.instanceGreatShark.position.x, this.instanceGreatShark.position.y, 0);
            }
        }
        else
        {
            for (int i = 0; i < 2; i++)
            {
                this.randomXSharkSpawn = UnityEngine.Random.Range(this.MinRandomXSharkSpawn, this.MaxRandomXSharkSpawn);
                this.randomYSharkSpawn = UnityEngine.Random.Range(this.MinRandomYSharkSpawn, this.MaxRandomYSharkSpawn);
                this.vector = new Vector2(randomXSharkSpawn, randomYSharkSpawn);
                this.vector = Camera.main.ViewportToWorldPoint(vector);
                this.instanceGreatShark = Instantiate(this.prefabGreatShark, vector, Quaternion.identity) as Transform;
                this.instanceGreatShark.position = new Vector3(this.instanceGreatShark.position.x, this.instanceGreatShark.position.y, 0);
            }
        }
        
    }

    public virtual void spawnTigerShark()
    {
        // The position is drawn before the prefab is chosen, so it is consumed even when no prefab
        // matches.
        this.randomXTigerSharkSpawn = UnityEngine.Random.Range(this.MinRandomXTigerSharkSpawn, this.MaxRandomXTigerSharkSpawn);
        this.randomYTigerSharkSpawn = UnityEngine.Random.Range(this.MinRandomYTigerSharkSpawn, this.MaxRandomYTigerSharkSpawn);
        this.vector = new Vector2(randomXTigerSharkSpawn, randomYTigerSharkSpawn);
        this.vector = Camera.main.ViewportToWorldPoint(vector);

        // A sharkType of 1 selects prefabTigerShark, 2 selects prefabTigerShark2, and 3 or more
        // selects prefabTigerShark3. With 0 or less no shark is created, but the panel check below
        // still runs.
        if (this.sharkType == 1)
        {
            this.instanceTigerShark = Instantiate(this.prefabTigerShark, vector, Quaternion.identity) as Transform;
            this.instanceTigerShark.position = new Vector3(this.instanceTigerShark.position.x, this.instanceTigerShark.position.y, 0);
        }
        if (this.sharkType == 2)
        {
            this.instanceTigerShark = Instantiate(this.prefabTigerShark2, vector, Quaternion.identity) as Transform;
            this.instanceTigerShark.position = new Vector3(this.instanceTigerShark.position.x, this.instanceTigerShark.position.y, 0);
        }
        if (this.sharkType > 2)
        {
            this.instanceTigerShark = Instantiate(this.prefabTigerShark3, vector, Quaternion.identity) as Transform;
            this.instanceTigerShark.position = new Vector3(this.instanceTigerShark.position.x, this.instanceTigerShark.position.y, 0);
        }

        // The PlayerPrefs key persists between runs, so the info panel only appears while the key
        // is absent. Setting Time.timeScale to 0 freezes the enemy timers until the
        // hideRocketshark click restores it.
        if (!PlayerPrefs.HasKey("rocketSharkPanel"))
        {
            PlayerPrefs.SetInt("rocketSharkPanel", 1);
            vector = new Vector3(0.5f, 0.5f);
            vector = Camera.main.ViewportToWorldPoint(vector);
            this.instancerocketsharkInfoPanel = Instantiate(this.rocketsharkInfoPanel, vector, Quaternion.identity) as Transform;
            this.instancerocketsharkInfoPanel.position = new Vector3(this.instancerocketsharkInfoPanel.position.x, this.instancerocketsharkInfoPanel.position.y, -8);
            Time.timeScale = 0f;
        }
    }

    public virtual void spawnEvilSquid()
    {
        this.randomXSquidhSpawn = UnityEngine.Random.Range(this.MinRandomXSquidSpawn, this.MaxRandomXSquidSpawn);
        this.randomYSquidSpawn = UnityEngine.Random.Range(this.MinRandomYSquidfishSpawn, this.MaxRandomYSquidfishSpawn);
        this.vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
        this.vector = Camera.main.ViewportToWorldPoint(vector);
        this.instanceprefabEvilSquid = Instantiate(this.prefabEvilSquid, vector, Quaternion.identity) as Transform;
        // The squid is placed at z -5 and rotated 90 degrees about z.
        this.instanceprefabEvilSquid.position = new Vector3(this.instanceprefabEvilSquid.position.x, this.instanceprefabEvilSquid.position.y, -5);
        this.instanceprefabEvilSquid.Rotate(0, 0, 90);
    }

    public virtual void spawnPufferfish()
    {
        // Pufferfish counts 3 to 6 use prefabPufferfish2, 7 and up use prefabPufferfish3, and
        // anything lower uses prefabPufferfish. For example, the fourth wave from a start of 0
        // reads 3 and gets the second prefab.
        if (this.pufferType == 3 || this.pufferType == 4 || this.pufferType == 5 || this.pufferType == 6)
        {
            this.randomXPufferfishSpawn = UnityEngine.Random.Range(this.MinRandomXPufferfishSpawn, this.MaxRandomXPufferfishSpawn);
            this.randomYPufferfishSpawn = UnityEngine.Random.Range(this.MinRandomYPufferfishfishSpawn, this.MaxRandomYPufferfishfishSpawn);
            this.vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
            this.vector = Camera.main.ViewportToWorldPoint(vector);
            this.instanceprefabPufferfish = Instantiate(this.prefabPufferfish2, vector, Quaternion.identity) as Transform;
            // Every pufferfish sits at z -5, whichever prefab is used.
            this.instanceprefabPufferfish.position = new Vector3(this.instanceprefabPufferfish.position.x, this.instanceprefabPufferfish.position.y, -5);

        }
        else if (this.pufferType >= 7)
        {
            this.randomXPufferfishSpawn = UnityEngine.Random.Range(this.MinRandomXPufferfishSpawn, this.MaxRandomXPufferfishSpawn);
            this.randomYPufferfishSpawn = UnityEngine.Random.Range(this.MinRandomYPufferfishfishSpawn, this.MaxRandomYPufferfishfishSpawn);
            this.vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
            this.vector = Camera.main.ViewportToWorldPoint(vector);
            this.instanceprefabPufferfish = Instantiate(this.prefabPufferfish3, vector, Quaternion.identity) as Transform;
            this.instanceprefabPufferfish.position = new Vector3(this.instanceprefabPufferfish.position.x, this.instanceprefabPufferfish.position.y, -5);
        }
        else
        {
            this.randomXPufferfishSpawn = UnityEngine.Random.Range(this.MinRandomXPufferfishSpawn, this.MaxRandomXPufferfishSpawn);
            this.randomYPufferfishSpawn = UnityEngine.Random.Range(this.MinRandomYPufferfishfishSpawn, this.MaxRandomYPufferfishfishSpawn);
            this.vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
            this.vector = Camera.main.ViewportToWorldPoint(vector);
            this.instanceprefabPufferfish = Instantiate(this.prefabPufferfish, vector, Quaternion.identity) as Transform;
            this.instanceprefabPufferfish.position = new Vector3(this.instanceprefabPufferfish.position.x, this.instanceprefabPufferfish.position.y, -5);
        }
        
    }

    public virtual void spawnRandomBubbles()
    {
        // Spawns at the shared vector as last written by Update, keeping its z at 0.
        Instantiate(this.prefabBubbles, this.vector, Quaternion.identity);
    }
}
