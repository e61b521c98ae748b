/// <summary>
/// Runs one underwater level scene: it builds the background, upgrade button, price tag and clam at
/// viewport positions, then each frame advances shark, squid and bubble timers and handles mouse
/// clicks. When a shark or squid timer comes within three seconds of its spawn time, it shows a
/// danger text, starts a looping sound object and sets the background animator's "Danger"
/// parameter. When the timer expires, it clears the warning and calls the matching spawn method.
/// Clicks are resolved by raycast and tag to clam upgrades, scene loads or closing the pausing info
/// panels. Most positions pass through the shared `vector` field, so each spawn method reads
/// whatever was last written there.
/// </summary>
[System.Serializable]
public class SpawnMenuController : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioClip onUpgradeClickSound;
    public UnityEngine.Transform dangerLoopSound;
    public UnityEngine.AudioClip perlAppearSound;
    /// <summary>
    /// Holds the live looping danger-sound object, so Update creates at most one while a warning is
    /// active.
    /// </summary>
    private UnityEngine.Transform instancedangerLoopSound;
    public UnityEngine.AudioClip SpawnEnemySound;
    public bool deepFishLevel;
    public UnityEngine.Sprite clammisButtonLvl2;
    public UnityEngine.Sprite clammisButtonLvl3;
    public UnityEngine.Animator animationBG;
    public UnityEngine.Transform DangerText;
    public UnityEngine.Transform instanceDangerText;
    public UnityEngine.Transform squidInfoPanel;
    public UnityEngine.Transform instancesquidInfoPanel;
    public UnityEngine.Transform sharkInfoPanel;
    public UnityEngine.Transform instancesharkInfoPanel;
    public UnityEngine.Transform clamInfoPanel;
    public UnityEngine.Transform instanceclamInfoPanel;
    public bool showClam;
    public UnityEngine.Transform noobifshButton;
    public UnityEngine.Transform InstancenoobifshButton;
    public UnityEngine.Transform clammisButton;
    public UnityEngine.Transform InstanceclammisButton;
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
    public UnityEngine.Transform prefabGreatShark;
    public int sharkType;
    public UnityEngine.Transform instanceGreatShark;
    /// <summary>
    /// Seconds since the last shark spawn; a shark spawns when this reaches RandomSharkSpawnTime.
    /// </summary>
    public float RandomSharkSpawnCounter;
    /// <summary>
    /// Drawn from minSharkSpawn to maxSharkSpawn at start and after each shark spawn.
    /// </summary>
    public float RandomSharkSpawnTime;
    public float minSharkSpawn;
    public float maxSharkSpawn;
    /// <summary>
    /// Viewport coordinates (0 to 1 across the screen) picked between the Min/Max fields below and
    /// converted to world space in spawnGreatShark.
    /// </summary>
    public float randomXSharkSpawn;
    public float randomYSharkSpawn;
    public float MinRandomXSharkSpawn;
    public float MaxRandomXSharkSpawn;
    public float MinRandomYSharkSpawn;
    public float MaxRandomYSharkSpawn;
    /// <summary>
    /// Count of clam upgrades bought in this scene: 0 at start, raised by one per purchase, with 3
    /// as the final stage.
    /// </summary>
    public int sceneLevel;
    /// <summary>
    /// Gold price of the next upgrade; it is replaced by goldScoreLimitLvl2 after the first
    /// purchase and by goldScoreLimitLvl3 after the second.
    /// </summary>
    public int goldScoreLimit;
    public int goldScoreLimitLvl2;
    public int goldScoreLimitLvl3;
    public UnityEngine.Transform prefabBubbles;
    /// <summary>
    /// Seconds since the last bubble spawn; reset every 10 seconds in Update.
    /// </summary>
    public float randomBubbleTimer;
    public UnityEngine.Transform prefabEvilSquid;
    public int squidType;
    public UnityEngine.Transform instanceprefabEvilSquid;
    /// <summary>
    /// Squid counterpart of RandomSharkSpawnCounter; after the first squid, the interval is fixed
    /// to the 50 to 51 second range.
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
    public UnityEngine.Transform prefabSpawnFish;
    /// <summary>
    /// Shared scratch position. Because it is a Vector2, assigning a world point drops z, so each
    /// instance is created at z 0 and its z is set afterwards for draw order.
    /// </summary>
    public UnityEngine.Vector2 vector;
    /// <summary>
    /// Kept as fields so Update can reuse them for the click raycast each frame.
    /// </summary>
    private UnityEngine.Ray ray;
    private UnityEngine.RaycastHit hit;
    /// <summary>
    /// Builds the scene layout from viewport fractions converted by the main camera, then draws the
    /// first shark and squid spawn times.
    /// </summary>
    public virtual void Start() {
        showClam = true;
        sceneLevel = 0;
        randomBubbleTimer = 0;
        // Resets a static fish count held by another class, so a reloaded scene starts from zero.
        SpawnTheMenu.fishCount = 0;
        vector = new UnityEngine.Vector3(0.5f, 0.5f);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        instanceBG = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabBG, vector, UnityEngine.Quaternion.identity));
        // Pushes the background 10 units along its local z, behind the menu items.
        instanceBG.transform.Translate(0, 0, 10);
        // The background's child Animator is cached so Update can switch its "Danger" state.
        animationBG = ((UnityEngine.Animator)instanceBG.GetComponentInChildren(typeof(UnityEngine.Animator)));
        vector = new UnityEngine.Vector3(0.07f, 0.85f);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        InstancenoobifshButton = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(noobifshButton, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 fishButtonPosition = InstancenoobifshButton.position;
        // z of -4 places the button in front of the background and clam.
        fishButtonPosition.z = -4;
        InstancenoobifshButton.position = fishButtonPosition;
        vector = new UnityEngine.Vector3(0.31f, 0.85f);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        InstanceclammisButton = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(clammisButton, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 clammisButtonPosition = InstanceclammisButton.position;
        clammisButtonPosition.z = -4;
        InstanceclammisButton.position = clammisButtonPosition;
        vector = new UnityEngine.Vector3(0.31f, 0.96f);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        InstanceclammisPriceTag1 = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(clammisPriceTag1, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 priceTagPosition = InstanceclammisPriceTag1.position;
        priceTagPosition.z = -4;
        InstanceclammisPriceTag1.position = priceTagPosition;
        // Both spawn times are drawn here, so the first shark and squid come at independent
        // moments within their min/max ranges.
        RandomSharkSpawnTime = UnityEngine.Random.Range(minSharkSpawn, maxSharkSpawn);
        RandomSquidSpawnTime = UnityEngine.Random.Range(minSquidSpawn, maxSquidSpawn);
        vector = new UnityEngine.Vector2(0.7f, 0.1f);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        instanceClammis = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabClammis, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 clammisPosition = instanceClammis.position;
        // The clam sits at z 6, behind the buttons and the pearl at z 4.
        clammisPosition.z = 6;
        instanceClammis.position = clammisPosition;
    }
    /// <summary>
    /// Order within a frame: timers advance, the clam info check runs, the danger warning is
    /// raised, spawns fire, bubbles spawn, and then the click is handled.
    /// </summary>
    public virtual void Update() {
        // While an info panel sets timeScale to 0, deltaTime is 0, so these timers stop until the
        // panel is closed.
        RandomSharkSpawnCounter += UnityEngine.Time.deltaTime;
        RandomSquidSpawnCounter += UnityEngine.Time.deltaTime;
        randomBubbleTimer += UnityEngine.Time.deltaTime;
        UnityEngine.PlayerPrefs.DeleteKey("claminfo");
        // The info panel appears once the player holds at least 400 gold; showClam set to false
        // prevents repeats in this scene.
        if (GoldScore.playersGold >= 400 && (!UnityEngine.PlayerPrefs.HasKey("claminfo") && showClam)) {
            UnityEngine.PlayerPrefs.SetInt("claminfo", 1);
            showClam = false;
            vector = new UnityEngine.Vector3(0.36f, 0.6f);
            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
            instanceclamInfoPanel = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(clamInfoPanel, vector, UnityEngine.Quaternion.identity));
            UnityEngine.Vector3 clamInfoPanelPosition = instanceclamInfoPanel.position;
            clamInfoPanelPosition.z = -8;
            instanceclamInfoPanel.position = clamInfoPanelPosition;
            // The coroutine removes the panel after five scaled seconds.
            StartCoroutine(killClamInfo());
        }
        // Raises the warning three seconds early. For example, with RandomSquidSpawnTime 50.4 the
        // warning starts at 47.4 seconds. The null checks below keep later frames from adding more
        // text or sound.
        if (RandomSharkSpawnCounter >= RandomSharkSpawnTime - 3 || RandomSquidSpawnCounter >= RandomSquidSpawnTime - 3) {
            animationBG.SetInteger("Danger", 1);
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
        // The squid spawn destroys both warning objects, resets the animator, spawns the squid,
        // then narrows its range to 50 to 51 seconds and restarts the counter.
        if (RandomSquidSpawnCounter >= RandomSquidSpawnTime) {
            animationBG.SetInteger("Danger", 0);
            UnityEngine.Object.Destroy(instancedangerLoopSound.gameObject);
            UnityEngine.Object.Destroy(instanceDangerText.gameObject);
            spawnEvilSquid();
            minSquidSpawn = 50;
            maxSquidSpawn = 51;
            RandomSquidSpawnTime = UnityEngine.Random.Range(minSquidSpawn, maxSquidSpawn);
            RandomSquidSpawnCounter = 0;
        }
        // Same steps for the shark, but its min/max range stays as set in the inspector.
        if (RandomSharkSpawnCounter >= RandomSharkSpawnTime) {
            animationBG.SetInteger("Danger", 0);
            UnityEngine.Object.Destroy(instanceDangerText.gameObject);
            UnityEngine.Object.Destroy(instancedangerLoopSound.gameObject);
            spawnGreatShark();
            RandomSharkSpawnTime = UnityEngine.Random.Range(minSharkSpawn, maxSharkSpawn);
            RandomSharkSpawnCounter = 0;
        }
        // Every 10 seconds it picks a point in the lower screen band (x 0.2 to 0.8, y 0.15 to
        // 0.25). It writes the point into `vector` before spawnRandomBubbles, which reads that
        // field.
        if (randomBubbleTimer >= 10) {
            randomBubbleTimer = 0;
            float x = UnityEngine.Random.Range(0.2f, 0.8f);
            float y = UnityEngine.Random.Range(0.15f, 0.25f);
            vector = new UnityEngine.Vector2(x, y);
            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
            spawnRandomBubbles();
        }
        if (UnityEngine.Input.GetMouseButtonDown(0)) {
            // Casts from the mouse through the main camera; only objects with a collider can be
            // hit, and the hit object's tag picks the action.
            ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
            if (UnityEngine.Physics.Raycast(ray, out hit)) {
                if (hit.transform.tag == "UpgradeClam") {
                    UnityEngine.Debug.Log(sceneLevel);
                    // Buying needs gold at least equal to the current price. For example, with 500
                    // gold and a price of 300, the player keeps 200, sceneLevel goes from 0 to 1,
                    // and the price becomes goldScoreLimitLvl2.
                    if (GoldScore.playersGold >= goldScoreLimit) {
                        UnityEngine.AudioSource.PlayClipAtPoint(onUpgradeClickSound, hit.transform.position);
                        sceneLevel++;
                        GoldScore.playersGold -= goldScoreLimit;
                        if (sceneLevel == 1) {
                            ((UnityEngine.SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = clammisButtonLvl2;
                            goldScoreLimit = goldScoreLimitLvl2;
                            // Each stage swaps the price tag: the old tag object is destroyed and
                            // the next one is placed at the same viewport spot (0.31, 0.96).
                            UnityEngine.Object.Destroy(InstanceclammisPriceTag1.gameObject);
                            vector = new UnityEngine.Vector3(0.31f, 0.96f);
                            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
                            InstanceclammisPriceTag2 = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(clammisPriceTag2, vector, UnityEngine.Quaternion.identity));
                            UnityEngine.Vector3 priceTag2Position = InstanceclammisPriceTag2.position;
                            priceTag2Position.z = -4;
                            InstanceclammisPriceTag2.position = priceTag2Position;
                        } else if (sceneLevel == 2) {
                            ((UnityEngine.SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = clammisButtonLvl3;
                            ((UnityEngine.SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = clammislvl2;
                            goldScoreLimit = goldScoreLimitLvl3;
                            UnityEngine.Object.Destroy(InstanceclammisPriceTag2.gameObject);
                            vector = new UnityEngine.Vector3(0.31f, 0.96f);
                            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
                            InstanceclammisPriceTag3 = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(clammisPriceTag3, vector, UnityEngine.Quaternion.identity));
                            UnityEngine.Vector3 priceTag3Position = InstanceclammisPriceTag3.position;
                            priceTag3Position.z = -4;
                            InstanceclammisPriceTag3.position = priceTag3Position;
                        }
                        UnityEngine.Debug.Log(sceneLevel);
                        // Checked separately from the chain above so it runs right after the third
                        // purchase: the clam gets its final sprite, a light and a pearl appear,
                        // and the button loses its BoxCollider.
                        if (sceneLevel == 3) {
                            ((UnityEngine.SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = clammislvl3;
                            // Without the collider the raycast can no longer hit that object, so
                            // clicks on it stop reaching this handler.
                            UnityEngine.Object.Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
                            vector = new UnityEngine.Vector3(0.7f, -0.02f);
                            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
                            instanceendOflevelLight = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(endOflevelLightprefab, vector, UnityEngine.Quaternion.identity));
                            // Turns the light 90 degrees about x to face down into the scene.
                            instanceendOflevelLight.Rotate(90, 0, 0);
                            // The pearl appears just below the clam's current world position, and
                            // its sound plays there.
                            vector = new UnityEngine.Vector3(instanceClammis.transform.position.x, instanceClammis.transform.position.y - 0.02f);
                            UnityEngine.AudioSource.PlayClipAtPoint(perlAppearSound, vector);
                            InstancePerlPrefab = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(perlPrefab, vector, UnityEngine.Quaternion.identity));
                            UnityEngine.Vector3 perlPosition = InstancePerlPrefab.position;
                            perlPosition.z = 4;
                            InstancePerlPrefab.position = perlPosition;
                        }
                    }
                } else if (hit.transform.tag == "vicshopbutton") {
                    // These tags load other scenes by name; the restart tag reloads "level1".
                    UnityEngine.Application.LoadLevel("UnlockPetsScene");
                } else if (hit.transform.tag == "viclevelbutton") {
                    UnityEngine.Application.LoadLevel("ChooseLevelScene");
                } else if (hit.transform.tag == "vicrestartbutton") {
                    UnityEngine.Application.LoadLevel("level1");
                } else if (hit.transform.tag == "vicmenubutton") {
                    UnityEngine.Application.LoadLevel("MainMenu");
                } else if (hit.transform.tag == "hideSquid") {
                    // Closing a panel removes it and restores normal time, which restarts the
                    // timers, spawned creatures and the clam info coroutine.
                    UnityEngine.Object.Destroy(instancesquidInfoPanel.gameObject);
                    UnityEngine.Time.timeScale = 1.0f;
                } else if (hit.transform.tag == "hideShark") {
                    UnityEngine.Object.Destroy(instancesharkInfoPanel.gameObject);
                    UnityEngine.Time.timeScale = 1.0f;
                }
            }
        }
    }
    /// <summary>
    /// Spawns one shark at a random viewport point. The first time ever, tracked by a PlayerPrefs
    /// key that persists across sessions, it also shows an info panel and pauses time until the
    /// "hideShark" object is clicked.
    /// </summary>
    public virtual void spawnGreatShark() {
        if (!UnityEngine.PlayerPrefs.HasKey("sharkPanel")) {
            UnityEngine.PlayerPrefs.SetInt("sharkPanel", 1);
            vector = new UnityEngine.Vector3(0.5f, 0.5f);
            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
            instancesharkInfoPanel = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(sharkInfoPanel, vector, UnityEngine.Quaternion.identity));
            UnityEngine.Vector3 panelPosition = instancesharkInfoPanel.position;
            panelPosition.z = -8;
            instancesharkInfoPanel.position = panelPosition;
            // With timeScale 0, Update still runs, so the click that closes the panel is still
            // handled.
            UnityEngine.Time.timeScale = 0;
        }
        randomXSharkSpawn = UnityEngine.Random.Range(MinRandomXSharkSpawn, MaxRandomXSharkSpawn);
        randomYSharkSpawn = UnityEngine.Random.Range(MinRandomYSharkSpawn, MaxRandomYSharkSpawn);
        vector = new UnityEngine.Vector2(randomXSharkSpawn, randomYSharkSpawn);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        instanceGreatShark = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabGreatShark, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 sharkPosition = instanceGreatShark.position;
        // z of -7 puts the shark in front of the squid at -5, with the panels at -8 in front of
        // both.
        sharkPosition.z = -7;
        instanceGreatShark.position = sharkPosition;
    }
    /// <summary>
    /// Squid version of spawnGreatShark with its own PlayerPrefs key, viewport ranges and depth. It
    /// also rotates the squid 90 degrees about z after spawning.
    /// </summary>
    public virtual void spawnEvilSquid() {
        if (!UnityEngine.PlayerPrefs.HasKey("squidPanel")) {
            UnityEngine.PlayerPrefs.SetInt("squidPanel", 1);
            vector = new UnityEngine.Vector3(0.5f, 0.5f);
            vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
            instancesquidInfoPanel = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(squidInfoPanel, vector, UnityEngine.Quaternion.identity));
            UnityEngine.Vector3 panelPosition = instancesquidInfoPanel.position;
            panelPosition.z = -8;
            instancesquidInfoPanel.position = panelPosition;
            UnityEngine.Time.timeScale = 0;
        }
        randomXSquidhSpawn = UnityEngine.Random.Range(MinRandomXSquidSpawn, MaxRandomXSquidSpawn);
        randomYSquidSpawn = UnityEngine.Random.Range(MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn);
        vector = new UnityEngine.Vector2(randomXSquidhSpawn, randomYSquidSpawn);
        vector = UnityEngine.Camera.main.ViewportToWorldPoint(vector);
        instanceprefabEvilSquid = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(prefabEvilSquid, vector, UnityEngine.Quaternion.identity));
        UnityEngine.Vector3 squidPosition = instanceprefabEvilSquid.position;
        squidPosition.z = -5;
        instanceprefabEvilSquid.position = squidPosition;
        instanceprefabEvilSquid.Rotate(0, 0, 90);
    }
    /// <summary>
    /// Uses the shared `vector` field as the spawn point, so callers must set it just before
    /// calling.
    /// </summary>
    public virtual void spawnRandomBubbles() {
        UnityEngine.Object.Instantiate(prefabBubbles, vector, UnityEngine.Quaternion.identity);
    }
    /// <summary>
    /// Waits in scaled time, so a paused timeScale delays the panel's removal.
    /// </summary>
    public virtual System.Collections.IEnumerator killClamInfo() {
        yield return new UnityEngine.WaitForSeconds(5);
        UnityEngine.Object.Destroy(instanceclamInfoPanel.gameObject);
    }
}
