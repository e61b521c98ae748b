/// <summary>
/// Runs one play scene. Start builds the background, the clam upgrade button with its first price
/// tag, and the clam, and rolls a first random delay for each of three enemy kinds. After that,
/// Update advances the three enemy timers and a bubble timer each frame. From three seconds before
/// any enemy timer runs out it shows a danger warning, and when a timer expires it clears the
/// warning, spawns that enemy and rolls a new delay. Mouse clicks are raycast: the clam button
/// spends the shared GoldScore.playersGold to step sceneLevel from 0 to 3, and other tagged buttons
/// load scenes by name. Positions are picked in viewport coordinates and converted through the
/// shared vector field, which spawnRandomBubbles reads right after Update sets it.
/// </summary>
[System.Serializable]
public class SpawnMenuControllerLvl3 : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip onUpgradeClickSound;
    
    public UnityEngine.Transform dangerLoopSound;
    public UnityEngine.AudioClip perlAppearSound;
    /// <summary>
    /// Holds the single danger-loop sound object while a warning is active. Update creates it only
    /// when this is null, and every enemy spawn destroys it.
    /// </summary>
    private UnityEngine.Transform instancedangerLoopSound;
    public UnityEngine.AudioClip SpawnEnemySound;
    public bool deepFishLevel;
    public UnityEngine.Sprite clammisButtonLvl2;
    public UnityEngine.Sprite clammisButtonLvl3;
    public UnityEngine.Animator animationBG;
    public UnityEngine.Transform DangerText;
    /// <summary>
    /// Holds the single danger text while a warning is active. It is created and destroyed in the
    /// same places as the loop sound, so both appear and vanish together.
    /// </summary>
    public UnityEngine.Transform instanceDangerText;
    public UnityEngine.Transform noobifshButton;
    public UnityEngine.Transform InstancenoobifshButton;
    public UnityEngine.Transform clammisButton;
    public UnityEngine.Transform InstanceclammisButton;
    public UnityEngine.Transform upgradeFoodButton;
    public UnityEngine.Transform InstanceupgradeFoodButton;
    public UnityEngine.Transform upgradeWepButton;
    public UnityEngine.Transform InstanceupgradeWepButton;
    public UnityEngine.Transform pirayaButton;
    public UnityEngine.Transform InstancepirayaButton;
    public UnityEngine.Transform prefabBG;
    public UnityEngine.Transform instanceBG;
    public UnityEngine.Transform prefabClammis;
    public UnityEngine.Transform instanceClammis;
    public UnityEngine.Sprite clammislvl2;
    public UnityEngine.Sprite clammislvl3;
    public UnityEngine.Transform clammisPriceTag1;
    public UnityEngine.Transform InstanceclammisPriceTag1;
    public UnityEngine.Transform clammisPriceTag2;
    public UnityEngine.Transform InstanceclammisPriceTag2;
    public UnityEngine.Transform clammisPriceTag3;
    public UnityEngine.Transform InstanceclammisPriceTag3;
    public UnityEngine.Transform perlPrefab;
    public UnityEngine.Transform InstancePerlPrefab;
    public UnityEngine.Transform endOflevelLightprefab;
    public UnityEngine.Transform instanceendOflevelLight;
    /// <summary>
    /// Each enemy kind uses a pair of fields: a counter that grows by frame time, and a target
    /// delay drawn from its min/max range. The kind spawns once the counter reaches the target.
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
    /// <summary>
    /// Counts the clam upgrades bought, from 0 up to 3. Each value picks the sprites, the price and
    /// the price tag shown next.
    /// </summary>
    public int sceneLevel;
    /// <summary>
    /// The price of the next clam upgrade. It starts at the inspector value and becomes
    /// goldScoreLimitLvl2, then goldScoreLimitLvl3, after the first and second purchases.
    /// </summary>
    public int goldScoreLimit;
    public int goldScoreLimitLvl2;
    public int goldScoreLimitLvl3;
    public UnityEngine.Transform prefabBubbles;
    public float randomBubbleTimer;
    public UnityEngine.Transform prefabGreatShark;
    public UnityEngine.Transform instanceGreatShark;
    public UnityEngine.Transform prefabPufferfish;
    public UnityEngine.Transform instanceprefabPufferfish;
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
    public UnityEngine.Transform prefabEvilSquid;
    /// <summary>
    /// Goes up by one after every squid spawn. A spawn made while it equals exactly 3 adds a second
    /// squid, so with a start value of 0 only the fourth squid spawn is doubled.
    /// </summary>
    public int squidType;
    public UnityEngine.Transform instanceprefabEvilSquid;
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
    public UnityEngine.Transform prefabSpawnFish;
    /// <summary>
    /// Shared scratch position. Each step writes a viewport point into it, converts it to world
    /// space and spawns from it. Since it is a Vector2, every spawn made straight from it lands at
    /// z = 0.
    /// </summary>
    public UnityEngine.Vector2 vector;
    private UnityEngine.Ray ray;
    private UnityEngine.RaycastHit hit;
    
    public SpawnMenuControllerLvl3() {
    }
    
    public virtual void Start() {
        // Resets the upgrade level and the bubble timer, so nothing set in the inspector carries
        // over into a fresh run.
        sceneLevel = 0;
        randomBubbleTimer = 0;
        // Resets a static fish counter held on SpawnTheMenu. As a static it would otherwise keep
        // its value from the previous scene.
        SpawnTheMenu.fishCount = 0;
        vector = new UnityEngine.Vector3(0.5f, 0.5f);
        // ViewportToWorldPoint maps (0.5, 0.5) to the centre of the camera view; the z it returns
        // is dropped when it is stored in the Vector2 field.
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        instanceBG = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabBG, vector, UnityEngine.Quaternion.identity));
        // The background spawns at z = 0 and is then moved 10 units along z, so it sits at a
        // different depth from the menu items placed later.
        instanceBG.transform.Translate(0, 0, 10);
        // The Animator is looked up on the background's children. Update later drives its "Danger"
        // integer, so the background prefab needs an Animator somewhere in its hierarchy.
        animationBG = ((UnityEngine.Animator)(instanceBG.GetComponentInChildren(typeof(UnityEngine.Animator))));
        vector = new UnityEngine.Vector3(0.07f, 0.85f);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        InstancenoobifshButton = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(noobifshButton, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 noobifshButtonPosition = InstancenoobifshButton.position;
        // Each spawned item gets a fixed z after it is instantiated. These values set their depth
        // order against each other and against the background.
        noobifshButtonPosition.z = -4;
        InstancenoobifshButton.position = noobifshButtonPosition;
        vector = new UnityEngine.Vector3(0.31f, 0.85f);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        InstanceclammisButton = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(clammisButton, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 clammisButtonPosition = InstanceclammisButton.position;
        clammisButtonPosition.z = -6;
        InstanceclammisButton.position = clammisButtonPosition;
        vector = new UnityEngine.Vector3(0.31f, 0.96f);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        InstanceclammisPriceTag1 = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(clammisPriceTag1, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 priceTag1Position = InstanceclammisPriceTag1.position;
        priceTag1Position.z = -6;
        InstanceclammisPriceTag1.position = priceTag1Position;
        // Each delay is drawn once here. For example, with minSharkSpawn 20 and maxSharkSpawn 40
        // the first shark comes after a random 20 to 40 seconds.
        RandomSharkSpawnTime = UnityEngine.Random.Range(minSharkSpawn, maxSharkSpawn);
        RandomPufferfishSpawnTime = UnityEngine.Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
        RandomSquidSpawnTime = UnityEngine.Random.Range(minSquidSpawn, maxSquidSpawn);
        vector = new UnityEngine.Vector2(0.7f, 0.1f);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        // The clam sits near the bottom right of the view. The upgrade branch swaps its sprite
        // and, at the last level, drops the pearl just below it.
        instanceClammis = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabClammis, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 clammisPosition = instanceClammis.position;
        clammisPosition.z = 6;
        instanceClammis.position = clammisPosition;
    }
    
    public virtual void Update() {
        RandomSharkSpawnCounter += UnityEngine.Time.deltaTime;
        RandomPufferfishSpawnCounter += UnityEngine.Time.deltaTime;
        RandomSquidSpawnCounter += UnityEngine.Time.deltaTime;
        randomBubbleTimer += UnityEngine.Time.deltaTime;
        // Opens the warning window three seconds before any timer's target. With a target of 20,
        // for example, the warning starts once the counter reaches 17. This check runs before the
        // spawn checks, so the warning objects exist by the time a spawn destroys them.
        if (RandomSharkSpawnCounter >= RandomSharkSpawnTime - 3 || RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime - 3 || RandomSquidSpawnCounter >= RandomSquidSpawnTime - 3) {
            animationBG.SetInteger("Danger", 1);
            // The null check keeps to one danger text per warning. Once Destroy has run, the Unity
            // equality check reports null, so a timer still inside its window rebuilds the warning
            // on the next frame.
            if (instanceDangerText == null) {
                vector = new UnityEngine.Vector2(0.5f, 0.3f);
                vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
                instanceDangerText = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(DangerText, vector, UnityEngine.Quaternion.identity));
                UnityEngine.Vector3 dangerTextPosition = instanceDangerText.position;
                dangerTextPosition.z = -7;
                instanceDangerText.position = dangerTextPosition;
            }
            if (instancedangerLoopSound == null) {
                vector = new UnityEngine.Vector2(0.5f, 0.5f);
                vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
                instancedangerLoopSound = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(dangerLoopSound, vector, UnityEngine.Quaternion.identity));
            }
        }
        // When a timer expires, the background is set back out of danger and both warning objects
        // are removed before the enemy spawns.
        if (RandomSquidSpawnCounter >= RandomSquidSpawnTime) {
            animationBG.SetInteger("Danger", 0);
            UnityEngine.Object.Destroy(instanceDangerText.gameObject);
            UnityEngine.Object.Destroy(instancedangerLoopSound.gameObject);
            spawnEvilSquid();
            // The count goes up after the spawn, so spawnEvilSquid sees the value from before this
            // spawn.
            squidType++;
            RandomSquidSpawnTime = UnityEngine.Random.Range(minSquidSpawn, maxSquidSpawn);
            // The counter is reset to 0 rather than reduced by the target, so any time past the
            // target is dropped before the next delay starts.
            RandomSquidSpawnCounter = 0;
        }
        if (RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime) {
            animationBG.SetInteger("Danger", 0);
            UnityEngine.Object.Destroy(instanceDangerText.gameObject);
            UnityEngine.Object.Destroy(instancedangerLoopSound.gameObject);
            spawnPufferfish();
            RandomPufferfishSpawnTime = UnityEngine.Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
            RandomPufferfishSpawnCounter = 0;
        }
        if (RandomSharkSpawnCounter >= RandomSharkSpawnTime) {
            animationBG.SetInteger("Danger", 0);
            UnityEngine.Object.Destroy(instanceDangerText.gameObject);
            UnityEngine.Object.Destroy(instancedangerLoopSound.gameObject);
            spawnGreatShark();
            RandomSharkSpawnTime = UnityEngine.Random.Range(minSharkSpawn, maxSharkSpawn);
            RandomSharkSpawnCounter = 0;
        }
        // Every 10 seconds a bubble rises from a random point in the lower band of the view: x
        // from 0.2 to 0.8 and y from 0.15 to 0.25 of the viewport. The converted point stays in
        // vector, where spawnRandomBubbles reads it.
        if (randomBubbleTimer >= 10) {
            randomBubbleTimer = 0;
            float x = UnityEngine.Random.Range(0.2f, 0.8f);
            float y = UnityEngine.Random.Range(0.15f, 0.25f);
            vector = new UnityEngine.Vector2(x, y);
            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
            spawnRandomBubbles();
        }
        if (UnityEngine.Input.GetMouseButtonDown(0)) {
            // The click is tested with a 3D physics raycast from the main camera, so only objects
            // with 3D colliders can be clicked.
            ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
            if (UnityEngine.Physics.Raycast(ray, out hit)) {
                if (hit.transform.tag == "UpgradeClam") {
                    UnityEngine.Debug.Log(sceneLevel);
                    // Gold is checked before anything changes. With 120 gold and a price of 100,
                    // the sound plays, sceneLevel becomes 1 and 20 gold is left. With less gold
                    // than the price, the click does nothing.
                    if (GoldScore.playersGold >= goldScoreLimit) {
                        UnityEngine.AudioSource.PlayClipAtPoint(onUpgradeClickSound, hit.transform.position);
                        // sceneLevel goes up before the branches below, so a value of 1 means the
                        // first purchase has just been made.
                        sceneLevel++;
                        GoldScore.playersGold -= goldScoreLimit;
                        // First purchase: the button sprite changes, the price moves to the second
                        // tier, and price tag 1 is replaced by tag 2 at the same viewport point.
                        if (sceneLevel == 1) {
                            ((UnityEngine.SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = clammisButtonLvl2;
                            goldScoreLimit = goldScoreLimitLvl2;
                            UnityEngine.Object.Destroy(InstanceclammisPriceTag1.gameObject);
                            vector = new UnityEngine.Vector3(0.31f, 0.96f);
                            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
                            InstanceclammisPriceTag2 = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(clammisPriceTag2, vector, UnityEngine.Quaternion.identity));
                            UnityEngine.Vector3 priceTag2Position = InstanceclammisPriceTag2.position;
                            priceTag2Position.z = -5;
                            InstanceclammisPriceTag2.position = priceTag2Position;
                        } else if (sceneLevel == 2) {
                            ((UnityEngine.SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = clammisButtonLvl3;
                            ((UnityEngine.SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = clammislvl2;
                            // Second purchase: besides swapping the button sprite, this tier also
                            // switches the clam itself to its level 2 sprite, then replaces tag 2
                            // with tag 3.
                            goldScoreLimit = goldScoreLimitLvl3;
                            UnityEngine.Object.Destroy(InstanceclammisPriceTag2.gameObject);
                            vector = new UnityEngine.Vector3(0.31f, 0.96f);
                            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
                            InstanceclammisPriceTag3 = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(clammisPriceTag3, vector, UnityEngine.Quaternion.identity));
                            UnityEngine.Vector3 priceTag3Position = InstanceclammisPriceTag3.position;
                            priceTag3Position.z = -5;
                            InstanceclammisPriceTag3.position = priceTag3Position;
                        }
                        UnityEngine.Debug.Log(sceneLevel);
                        // Third purchase: the clam shows its final sprite. The button's
                        // BoxCollider is removed so the raycast can no longer hit it, which ends
                        // further upgrades.
                        if (sceneLevel == 3) {
                            ((UnityEngine.SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = clammislvl3;
                            UnityEngine.Object.Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
                            // A viewport y of -0.02 puts the light just below the bottom edge of
                            // the view. It is then turned 90 degrees about x.
                            vector = new UnityEngine.Vector3(0.7f, -0.02f);
                            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
                            instanceendOflevelLight = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(endOflevelLightprefab, vector, UnityEngine.Quaternion.identity));
                            instanceendOflevelLight.Rotate(90, 0, 0);
                            UnityEngine.AudioSource.PlayClipAtPoint(perlAppearSound, vector);
                            // The pearl is placed 0.02 world units below the clam's current
                            // position and then given its own depth of z = 4.
                            vector = new UnityEngine.Vector3(instanceClammis.transform.position.x, instanceClammis.transform.position.y - 0.02f);
                            InstancePerlPrefab = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(perlPrefab, vector, UnityEngine.Quaternion.identity));
                            UnityEngine.Vector3 perlPosition = InstancePerlPrefab.position;
                            perlPosition.z = 4;
                            InstancePerlPrefab.position = perlPosition;
                        }
                    }
                } else if (hit.transform.tag == "vicshopbutton") {
                    // Each of these buttons loads a scene by name. The restart button always loads
                    // "level1".
                    UnityEngine.Application.LoadLevel("UnlockPetsScene");
                } else if (hit.transform.tag == "viclevelbutton") {
                    UnityEngine.Application.LoadLevel("ChooseLevelScene");
                } else if (hit.transform.tag == "vicrestartbutton") {
                    UnityEngine.Application.LoadLevel("level1");
                } else if (hit.transform.tag == "vicmenubutton") {
                    UnityEngine.Application.LoadLevel("MainMenu");
                }
            }
        }
    }
    
    /// <summary>
    /// Picks a random viewport point inside the shark's min/max ranges, converts it to world space
    /// and spawns the shark at depth z = 0. Only the newest shark is kept in instanceGreatShark.
    /// </summary>
    public virtual void spawnGreatShark() {
        randomXSharkSpawn = UnityEngine.Random.Range(MinRandomXSharkSpawn, MaxRandomXSharkSpawn);
        randomYSharkSpawn = UnityEngine.Random.Range(MinRandomYSharkSpawn, MaxRandomYSharkSpawn);
        vector = new UnityEngine.Vector2(randomXSharkSpawn, randomYSharkSpawn);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        instanceGreatShark = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabGreatShark, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 sharkPosition = instanceGreatShark.position;
        sharkPosition.z = 0;
        instanceGreatShark.position = sharkPosition;
    }
    
    /// <summary>
    /// At squidType 3, an extra squid is spawned first, drawn from the same ranges. That call then
    /// makes two squids, and instanceprefabEvilSquid ends up pointing at the second one.
    /// </summary>
    public virtual void spawnEvilSquid() {
        if (squidType == 3) {
            randomXSquidhSpawn = UnityEngine.Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
            randomYSquidSpawn = UnityEngine.Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
            vector = new UnityEngine.Vector2(randomXSquidhSpawn, randomYSquidSpawn);
            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
            instanceprefabEvilSquid = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabEvilSquid, vector, UnityEngine.Quaternion.identity));
            UnityEngine.Vector3 extraSquidPosition = instanceprefabEvilSquid.position;
            extraSquidPosition.z = -5;
            instanceprefabEvilSquid.position = extraSquidPosition;
            instanceprefabEvilSquid.Rotate(0, 0, 90);
        }
        randomXSquidhSpawn = UnityEngine.Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
        randomYSquidSpawn = UnityEngine.Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
        vector = new UnityEngine.Vector2(randomXSquidhSpawn, randomYSquidSpawn);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        instanceprefabEvilSquid = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabEvilSquid, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 squidPosition = instanceprefabEvilSquid.position;
        squidPosition.z = -5;
        instanceprefabEvilSquid.position = squidPosition;
        // Each squid is turned 90 degrees about z after it is placed at depth -5.
        instanceprefabEvilSquid.Rotate(0, 0, 90);
    }
    
    /// <summary>
    /// Picks a random viewport point inside the pufferfish ranges and spawns the pufferfish at
    /// depth -5. Only the newest one is kept in the field.
    /// </summary>
    public virtual void spawnPufferfish() {
        randomXPufferfishSpawn = UnityEngine.Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
        randomYPufferfishSpawn = UnityEngine.Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
        vector = new UnityEngine.Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        instanceprefabPufferfish = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabPufferfish, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 pufferfishPosition = instanceprefabPufferfish.position;
        pufferfishPosition.z = -5;
        instanceprefabPufferfish.position = pufferfishPosition;
    }
    
    /// <summary>
    /// Uses whatever is in vector at call time. Update fills it with the bubble point just before
    /// calling this, so calling it from elsewhere spawns at the last converted point.
    /// </summary>
    public virtual void spawnRandomBubbles() {
        UnityEngine.Object.Instantiate(prefabBubbles, vector, UnityEngine.Quaternion.identity);
    }
    
    public virtual void Main() {
    }
}
