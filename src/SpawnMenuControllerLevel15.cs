/*
 * Runs a level scene: it places a background, menu buttons, a price tag and a clam object at fixed
 * viewport positions, then each frame advances timers that spawn tiger sharks, pufferfish and
 * bubbles. A warning (background animator "Danger" flag, text and looping sound) starts three
 * seconds before either enemy is due and is torn down when one spawns. Mouse clicks are resolved
 * by a 3D raycast and dispatched by tag, either to buy one of three clam upgrades with the shared
 * GoldScore.playersGold or to load another scene. The shared vector field carries each computed
 * position from Update into the spawn methods, so it must be set before each call.
 */
using UnityEngine;

[System.Serializable] 
public class SpawnMenuControllerLevel15 : MonoBehaviour 
{
  public AudioClip onUpgradeClickSound;
  /// <summary>
  /// Prefab cloned as the looping warning sound; the clone is kept in instancedangerLoopSound so
  /// only one exists at a time.
  /// </summary>
  public Transform dangerLoopSound;
  public AudioClip perlAppearSound;
  private Transform instancedangerLoopSound;

  // Spawning Objects and various objects public variables
  public AudioClip SpawnEnemySound;
  /// <summary>
  /// Button art swapped in after the first and second purchases.
  /// </summary>
  public Sprite clammisButtonLvl2;
  public Sprite clammisButtonLvl3;
  public Animator animationBG;
  public Transform DangerText;
  private Transform instanceDangerText;
  public Transform noobifshButton;
  private Transform InstancenoobifshButton;
  public Transform clammisButton;
  private Transform InstanceclammisButton;
  public Transform prefabBG;
  /// <summary>
  /// The background clone; its child Animator is read once in Start and stored in animationBG.
  /// </summary>
  public Transform instanceBG;
  public Transform prefabClammis;
  public Transform instanceClammis;
  /// <summary>
  /// Clam art: clammislvl2 is shown after the second purchase and clammislvl3 after the third.
  /// </summary>
  public Sprite clammislvl2;
  public Sprite clammislvl3;
  /// <summary>
  /// One price tag per purchase stage; each is destroyed when the next one replaces it.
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

  // CLAMMIS UPGRADES VARIABLES
  public int sceneLevel;
  /// <summary>
  /// Current price of the next upgrade; it starts at its inspector value and is replaced by the
  /// Lvl2 and then the Lvl3 price after each purchase.
  /// </summary>
  public int goldScoreLimit;
  public int goldScoreLimitLvl2;
  public int goldScoreLimitLvl3;

  // Bubble Variables
  public Transform prefabBubbles;
  /// <summary>
  /// Seconds since the last bubble spawn; bubbles appear every 10 seconds.
  /// </summary>
  public float randomBubbleTimer;

  // Tiger Shark Variables
  public Transform prefabTigerShark;
  /// <summary>
  /// Counts shark spawns: Update increments it after each spawn. The next interval and the prefab
  /// spawnTigerShark picks depend on its value.
  /// </summary>
  public int sharkType;
  public Transform prefabTigerShark2;
  public Transform prefabTigerShark3;
  public Transform prefabTigerShark4;
  public Transform instanceTigerShark;
  /// <summary>
  /// Seconds since the last shark spawn, compared against RandomTigerSharkSpawnTime.
  /// </summary>
  public float RandomTigerSharkSpawnCounter;
  public float RandomTigerSharkSpawnTime;
  public float minTigerSharkSpawn;
  public float maxTigerSharkSpawn;
  public float randomXTigerSharkSpawn;
  public float randomYTigerSharkSpawn;
  /// <summary>
  /// Viewport bounds (0 to 1 spans the screen), because the picked point goes through
  /// ViewportToWorldPoint.
  /// </summary>
  public float MinRandomXTigerSharkSpawn;
  public float MaxRandomXTigerSharkSpawn;
  public float MinRandomYTigerSharkSpawn;
  public float MaxRandomYTigerSharkSpawn;

  // Pufferfish Variables
  public Transform prefabPufferfish;
  public Transform prefabPufferfish2;
  public Transform prefabPufferfish3;
  public Transform prefabPufferfish4;
  public Transform instanceprefabPufferfish;
  /// <summary>
  /// Same role as sharkType for pufferfish: counts spawns and selects the prefab.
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

  // Enemy Spawning Variables
  public Transform prefabSpawnFish;

  // Vectors and Rays
  public Vector2 vector;
  /// <summary>
  /// Reused each click for the camera ray and its first collider hit.
  /// </summary>
  Ray ray;
  RaycastHit hit;

  /// <summary>
  /// Builds the menu layout once. Every position is a viewport point converted to world space; the
  /// first two spawn deadlines are drawn from the inspector min/max values.
  /// </summary>
  void Start ()
  {
    // Clammis Upgrade Variables
    sceneLevel = 0;

    // Bubble Variable
    randomBubbleTimer = 0;

    // Enemy Spawning Variables
    SpawnTheMenu.fishCount = 0;

    // Spawning the menu items 

    // Vectors
    vector = new Vector3(0.5f, 0.5f);
    // A Vector2 converts to viewport depth 0, and the result is stored back as a Vector2, so only
    // x and y survive.
    vector = Camera.main.ViewportToWorldPoint(vector);

    // Instancing the Background
    instanceBG = Instantiate(prefabBG, vector, Quaternion.identity);
    // With identity rotation this moves the background from z 0 to z 10, giving it a different
    // depth from the buttons placed at -8.
    instanceBG.transform.Translate(0, 0, 10);

    // Getting the Animator Component for the background
    animationBG = instanceBG.GetComponentInChildren(typeof(Animator)) as Animator;

    // Vectors
    vector = new Vector3(0.07f, 0.85f);
    // Top-left area of the screen: 7% across, 85% up.
    vector = Camera.main.ViewportToWorldPoint(vector);

    // Instancing the Pet Menu Button
    InstancenoobifshButton = Instantiate(noobifshButton, vector, Quaternion.identity);
    InstancenoobifshButton.position = new Vector3(InstancenoobifshButton.position.x, InstancenoobifshButton.position.y,
                                                  -8);

    // Vectors
    vector = new Vector3(0.31f, 0.85f);
    vector = Camera.main.ViewportToWorldPoint(vector);

    // Instancing the Upgrade Menu Button
    InstanceclammisButton = Instantiate(clammisButton, vector, Quaternion.identity);
    InstanceclammisButton.position = new Vector3(InstanceclammisButton.position.x, InstanceclammisButton.position.y,
                                                 -8);

    // CLAMMIS UPGRADE

    // Vectors
    vector = new Vector3(0.31f, 0.96f);
    vector = Camera.main.ViewportToWorldPoint(vector);

    // Instancing the Price tag object sprite renderer
    InstanceclammisPriceTag1 = Instantiate(clammisPriceTag1, vector, Quaternion.identity);
    InstanceclammisPriceTag1.position = new Vector3(InstanceclammisPriceTag1.position.x,
                                                    InstanceclammisPriceTag1.position.y, -8);


    // Randomizing the spawn time for the pufferfish and tiger shark
    RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
    RandomTigerSharkSpawnTime = Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);

    vector = new Vector2(0.7f, 0.1f);
    vector = Camera.main.ViewportToWorldPoint(vector);

    // Instancing the Clammis object sprite renderer
    instanceClammis = Instantiate(prefabClammis, vector, Quaternion.identity);
    instanceClammis.position = new Vector3(instanceClammis.position.x, instanceClammis.position.y,
                                           6);

    // End Of Upgrades

  }

  /// <summary>
  /// Order matters: timers advance first, then the warning check, then the spawns. The warning
  /// objects therefore exist before any spawn destroys them.
  /// </summary>
  void Update ()
  {
    // Counting the seconds to spawn the Tiger Shark
    RandomTigerSharkSpawnCounter += Time.deltaTime;

    // Counting the seconds to spawn the Pufferfish
    RandomPufferfishSpawnCounter += Time.deltaTime;

    // Countins seconds to spawn bubbles
    randomBubbleTimer += Time.deltaTime;


    // Opens the warning three seconds early for either enemy. Example: with a 40 s pufferfish
    // deadline, the warning starts once its counter reaches 37.
    if (RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime - 3 || RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime - 3)
    {
      animationBG.SetInteger("Danger", 1);
      // The null checks stop a new text and sound from being cloned on every frame while the
      // warning window lasts.
      if (instanceDangerText == null)
      {
        vector = new Vector2(0.5f, 0.3f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        instanceDangerText = Instantiate(DangerText, vector, Quaternion.identity);
        instanceDangerText.position = new Vector3(instanceDangerText.position.x, instanceDangerText.position.y,
                                                  -7);
      }
      if (instancedangerLoopSound == null)
      {
        vector = new Vector2(0.5f, 0.5f);
        vector = Camera.main.ViewportToWorldPoint(vector);
        instancedangerLoopSound = Instantiate(dangerLoopSound, vector, Quaternion.identity);
      }
    }
    
    // Spawning the enemies 
    if(RandomTigerSharkSpawnCounter >= RandomTigerSharkSpawnTime) // Spawning the Tiger Shark 
    {
      // Clears the warning before spawning, because the deadline has been reached.
      animationBG.SetInteger("Danger", 0);
      Destroy(instanceDangerText.gameObject);
      Destroy(instancedangerLoopSound.gameObject);

      // The spawn uses the sharkType value from before the increment below.
      spawnTigerShark();

      // Adding to the spawn rate of Tiger Sharks
      sharkType++;

      // Sets the interval for the next shark. After the second spawn it is a fixed 110 s; from the
      // third on it is a fixed 80 s, since min equals max.
      if (sharkType == 2)
      {
        minTigerSharkSpawn = 110;
        maxTigerSharkSpawn = 110;
      }

      if (sharkType >= 3)
      {
        minTigerSharkSpawn = 80;
        maxTigerSharkSpawn = 80;
      }
      
      RandomTigerSharkSpawnTime = Random.Range(minTigerSharkSpawn, maxTigerSharkSpawn);
      // Restarting the counter at 0 also ends the warning window until the new deadline minus 3 s.
      RandomTigerSharkSpawnCounter = 0;
    }
    if(RandomPufferfishSpawnCounter >= RandomPufferfishSpawnTime) // Spawning the Pufferfish
    {
      animationBG.SetInteger("Danger", 0);
      Destroy(instanceDangerText.gameObject);
      Destroy(instancedangerLoopSound.gameObject);

      spawnPufferfish();

      // Adding to the spawn rate of Pufferfish
      pufferType++;

      // Pufferfish intervals: a fixed 40 s after the second spawn, then a fixed 80 s from the
      // third on.
      if (pufferType == 2)
      {
        minPufferfishSpawn = 40;
        maxPufferfishSpawn = 40;
      }

      if (pufferType >= 3)
      {
        minPufferfishSpawn = 80;
        maxPufferfishSpawn = 80;
      }
      
      RandomPufferfishSpawnTime = Random.Range(minPufferfishSpawn, maxPufferfishSpawn);
      RandomPufferfishSpawnCounter = 0;
    }

    // Spawning the bubbles 
    if(randomBubbleTimer >= 10)
    {
      // Reset first, so the next bubble is measured a full 10 s from now.
      randomBubbleTimer = 0;
      // Getting random vectors for bubble spawning
      float randomX = Random.Range(0.2f, 0.8f);
      float randomY = Random.Range(0.15f, 0.25f);

      vector = new Vector2(randomX, randomY);
      vector = Camera.main.ViewportToWorldPoint(vector);
      // spawnRandomBubbles reads the vector field just set above.
      spawnRandomBubbles();
    }


    // On Main Menu clicking button Raycast
    if(Input.GetMouseButtonDown(0))
    {
      // Physics.Raycast is the 3D query, so only objects with 3D colliders such as BoxCollider can
      // be clicked.
      ray = Camera.main.ScreenPointToRay(Input.mousePosition);
      
      if(Physics.Raycast(ray, out hit))
      {
        // The tag alone decides the action; the first collider hit along the ray wins.
        if(hit.transform.tag == "UpgradeClam") // Pressing the Clammis upgrade button
        {
        Debug.Log(sceneLevel);
          // If the player has too little gold, nothing changes. Otherwise the price is taken, and
          // the branch for the new level swaps art and the next price.
          if (GoldScore.playersGold >= goldScoreLimit)
          {
            sceneLevel += 1;
            GoldScore.playersGold -= goldScoreLimit;

            // First purchase: only the button art changes; the price moves to goldScoreLimitLvl2,
            // and tag 1 is replaced by tag 2 at the same viewport spot.
            if(sceneLevel == 1)
            {
              (InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)) as SpriteRenderer).sprite = clammisButtonLvl2;
              goldScoreLimit = goldScoreLimitLvl2;

              Destroy(InstanceclammisPriceTag1.gameObject);

              // Vectors
              vector = new Vector3(0.31f, 0.96f);
              vector = Camera.main.ViewportToWorldPoint(vector);

              // Instancing the Price tag object sprite renderer
              InstanceclammisPriceTag2 = Instantiate(clammisPriceTag2, vector, Quaternion.identity);
              InstanceclammisPriceTag2.position = new Vector3(InstanceclammisPriceTag2.position.x,
                                                              InstanceclammisPriceTag2.position.y, -4);
            }
            else if(sceneLevel == 2)
            {
              (InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer)) as SpriteRenderer).sprite = clammisButtonLvl3;
              (instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer)) as SpriteRenderer).sprite = clammislvl2;
              // Third purchase price. It remains set after level 3, but the button can no longer
              // be hit by then.
              goldScoreLimit = goldScoreLimitLvl3;

              Destroy(InstanceclammisPriceTag2.gameObject);

              // Vectors
              vector = new Vector3(0.31f, 0.96f);
              vector = Camera.main.ViewportToWorldPoint(vector);

              // Instancing the Price tag object sprite renderer
              InstanceclammisPriceTag3 = Instantiate(clammisPriceTag3, vector, Quaternion.identity);
              InstanceclammisPriceTag3.position = new Vector3(InstanceclammisPriceTag3.position.x,
                                                              InstanceclammisPriceTag3.position.y, -4);
            }
            Debug.Log(sceneLevel);
            // A separate if, not an else-if: it runs on the same click that made sceneLevel 3.
            if (sceneLevel == 3)
            {
              (instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer)) as SpriteRenderer).sprite = clammislvl3;
              // Removing the collider means the raycast can no longer hit the upgrade button, so
              // sceneLevel cannot go past 3.
              Destroy(InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)));

              // A y slightly below 0 puts the light just under the bottom edge of the view; it is
              // then rotated 90 degrees about x.
              vector = new Vector3(0.7f, -0.02f);
              vector = Camera.main.ViewportToWorldPoint(vector);
              instanceendOflevelLight = Instantiate(endOflevelLightprefab, vector, Quaternion.identity);
              instanceendOflevelLight.Rotate(90, 0, 0);

              // The pearl is placed 0.02 world units below the clam's position, then given z 4.
              vector = new Vector3(instanceClammis.transform.position.x, instanceClammis.transform.position.y - 0.02f);
              InstancePerlPrefab = Instantiate(perlPrefab, vector, Quaternion.identity);
              InstancePerlPrefab.position = new Vector3(InstancePerlPrefab.position.x, InstancePerlPrefab.position.y, 
                                                        4);
            }
         }
        }
        else if(hit.transform.tag == "vicshopbutton")
          Application.LoadLevel("UnlockPetsScene");
        else if(hit.transform.tag == "viclevelbutton")
          Application.LoadLevel("ChooseLevelScene");
        else if(hit.transform.tag == "vicrestartbutton")
          Application.LoadLevel("level1");
        else if(hit.transform.tag == "vicmenubutton")
          Application.LoadLevel("MainMenu");
      }
    }

  }



  /// <summary>
  /// Picks a random viewport point inside the configured bounds and clones the prefab chosen by
  /// sharkType: 1 gives the first, 2 the second, 3 to 5 the third, 6 and up the fourth. Any other
  /// value (0 or below) matches no branch, so nothing is spawned.
  /// </summary>
  public virtual void spawnTigerShark()
  {
    // Enemy Spawning
    
    // Getting random vectors for the enemy spawner
    randomXTigerSharkSpawn = Random.Range(MinRandomXTigerSharkSpawn, MaxRandomXTigerSharkSpawn);
    randomYTigerSharkSpawn = Random.Range(MinRandomYTigerSharkSpawn, MaxRandomYTigerSharkSpawn);

    vector = new Vector2(randomXTigerSharkSpawn, randomYTigerSharkSpawn);
    vector = Camera.main.ViewportToWorldPoint(vector);
    if (sharkType == 1)
    {
      instanceTigerShark = Instantiate(prefabTigerShark, vector, Quaternion.identity);
      // Every shark variant is put at z 0.
      instanceTigerShark.position = new Vector3(instanceTigerShark.position.x, instanceTigerShark.position.y, 
                                                0);
    }

    if (sharkType == 2)
    {
      instanceTigerShark = Instantiate(prefabTigerShark2, vector, Quaternion.identity);
      instanceTigerShark.position = new Vector3(instanceTigerShark.position.x, instanceTigerShark.position.y,
                                                0);
    }

    if (sharkType == 3 || sharkType == 4 || sharkType == 5)
    {
      instanceTigerShark = Instantiate(prefabTigerShark3, vector, Quaternion.identity);
      instanceTigerShark.position = new Vector3(instanceTigerShark.position.x, instanceTigerShark.position.y,
                                                0);
    }

    if (sharkType >= 6)
    {
      instanceTigerShark = Instantiate(prefabTigerShark4, vector, Quaternion.identity);
      instanceTigerShark.position = new Vector3(instanceTigerShark.position.x, instanceTigerShark.position.y,
                                                0);
    }
    
    // End Tiger Shark Spawning
  }

  /// <summary>
  /// Same scheme as spawnTigerShark for pufferfish: type 1 to 4 choose prefabs 1 to 4, with 3–5
  /// sharing the third and 6 and up the fourth. Each clone is placed at z -5, and the position is
  /// only drawn inside a matching branch.
  /// </summary>
  public virtual void spawnPufferfish()
  {

    // Enemy Spawning

    // Spawning a Pufferfish
    if (pufferType >= 6)
    {
      // Getting random vectors for the enemy spawner
      randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
      randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
      vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
      vector = Camera.main.ViewportToWorldPoint(vector);

      instanceprefabPufferfish = Instantiate(prefabPufferfish4, vector, Quaternion.identity);
      instanceprefabPufferfish.position = new Vector3(instanceprefabPufferfish.position.x, 
                                                      instanceprefabPufferfish.position.y, -5);
    }
    
    if(pufferType == 3 || pufferType == 4 || pufferType == 5)
    {
      // Getting random vectors for the enemy spawner
      randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
      randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
      vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
      vector = Camera.main.ViewportToWorldPoint(vector);

      instanceprefabPufferfish = Instantiate(prefabPufferfish3, vector, Quaternion.identity);
      instanceprefabPufferfish.position = new Vector3(instanceprefabPufferfish.position.x, 
                                                      instanceprefabPufferfish.position.y, -5);
    }

    if (pufferType == 2)
    {
      // Getting random vectors for the enemy spawner
      randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
      randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
      vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
      vector = Camera.main.ViewportToWorldPoint(vector);

      instanceprefabPufferfish = Instantiate(prefabPufferfish2, vector, Quaternion.identity);
      instanceprefabPufferfish.position = new Vector3(instanceprefabPufferfish.position.x, 
                                                      instanceprefabPufferfish.position.y, -5);
    }

    if (pufferType == 1)
    {
      // Getting random vectors for the enemy spawner
      randomXPufferfishSpawn = Random.Range(MinRandomXPufferfishSpawn, MaxRandomXPufferfishSpawn);
      randomYPufferfishSpawn = Random.Range(MinRandomYPufferfishfishSpawn, MaxRandomYPufferfishfishSpawn);
      vector = new Vector2(randomXPufferfishSpawn, randomYPufferfishSpawn);
      vector = Camera.main.ViewportToWorldPoint(vector);

      instanceprefabPufferfish = Instantiate(prefabPufferfish, vector, Quaternion.identity);
      instanceprefabPufferfish.position = new Vector3(instanceprefabPufferfish.position.x, 
                                                      instanceprefabPufferfish.position.y, -5);
    }
    // End pufferfish Spawning
  }

  // SPawning random bubbles
  public virtual void spawnRandomBubbles()
  {
    // Uses whatever the vector field holds, so callers must set it first; the clone is not kept.
    Instantiate(prefabBubbles, vector, Quaternion.identity);
  }

}
