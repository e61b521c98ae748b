/*
 * Runs one level's play screen: it lays out the background, the upgrade button, a price tag and
 * the clam, times three enemy waves with a warning before each, and handles clicks. Start places
 * everything once and rolls the first wave delays. Update then advances one counter per wave and
 * shows the danger text, loop sound and background state when any counter comes within three
 * seconds of its delay. When a counter arrives, Update clears the warning, calls the matching
 * spawn method and rolls the next delay. Clicks are raycast and dispatched by tag: the clam tag
 * buys up to three upgrades paid from GoldScore.playersGold, and the others load scenes. The
 * shared vector field carries each computed position into the Instantiate calls.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnMenuControllerLevel16 : MonoBehaviour
{

	public AudioClip onUpgradeClickSound;

	public Transform dangerLoopSound;

	public AudioClip perlAppearSound;

	/// <summary>
	/// Created by the first warning frame and destroyed when a wave spawns. A destroyed Unity
	/// object compares equal to null, so the null check in Update makes a fresh one for the next
	/// warning.
	/// </summary>
	private Transform instancedangerLoopSound;

	public AudioClip SpawnEnemySound;

	public Sprite clammisButtonLvl2;

	public Sprite clammisButtonLvl3;

	public Animator animationBG;

	public Transform DangerText;

	/// <summary>
	/// Tracked the same way as instancedangerLoopSound, so at most one warning text exists at a
	/// time.
	/// </summary>
	private Transform instanceDangerText;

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
	/// Number of clam upgrades bought, reset to 0 in Start and raised by one per purchase; the
	/// third purchase ends the upgrade chain.
	/// </summary>
	public int sceneLevel;

	/// <summary>
	/// Price of the next upgrade: it is replaced by goldScoreLimitLvl2 after the first purchase and
	/// by goldScoreLimitLvl3 after the second.
	/// </summary>
	public int goldScoreLimit;

	public int goldScoreLimitLvl2;

	public int goldScoreLimitLvl3;

	public Transform prefabBubbles;

	/// <summary>
	/// Seconds since the last bubbles. Update resets it to 0 rather than subtracting 10, so any
	/// overshoot past 10 is dropped.
	/// </summary>
	public float randomBubbleTimer;

	public Transform prefabTigerShark;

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

	public Transform BomberShark;

	/// <summary>
	/// Counts bomber spawns. Update raises it after each one, sets the delay to exactly 70 seconds
	/// at 2 and 75 at 3, and leaves 75 in place from then on.
	/// </summary>
	public int sharkType;

	public Transform instanceBomberShark;

	/// <summary>
	/// Seconds since the last bomber spawn, checked each frame against RandomBomberSharkSpawnTime.
	/// That delay is rolled between minBomberSharkSpawn and maxBomberSharkSpawn. The squid and
	/// deepfish timers follow the same pattern.
	/// </summary>
	public float RandomBomberSharkSpawnCounter;

	public float RandomBomberSharkSpawnTime;

	public float minBomberSharkSpawn;

	public float maxBomberSharkSpawn;

	public float randomXBomberSharkSpawn;

	public float randomYBomberSharkSpawn;

	public float MinRandomXBomberSharkSpawn;

	public float MaxRandomXBomberSharkSpawn;

	public float MinRandomYBomberSharkSpawn;

	public float MaxRandomYBomberSharkSpawn;

	public Transform prefabEvilSquid;

	public Transform instanceprefabEvilSquid;

	/// <summary>
	/// Counts squid waves. spawnEvilSquid reads it before Update raises it, so it decides how many
	/// squids the wave holds; at 2 and 3 it also fixes the next delay as for the bomber.
	/// </summary>
	public int SquidType;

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

	public Transform prefabDeepfishBlack;

	public Transform prefabDeepfishBlack2;

	public Transform prefabDeepfishBlack3;

	/// <summary>
	/// Counts deepfish spawns. From 2 on, spawnDeepfishBlack uses prefabDeepfishBlack2; at 2 and 3
	/// the delay is fixed as for the bomber.
	/// </summary>
	public int deepfishBlackType;

	private Transform instanceprefabDeepfishBlack;

	public float RandomDeepfishBlackSpawnCounter;

	public float RandomDeepfishBlackSpawnTime;

	public float minDeepfishBlackSpawn;

	public float maxDeepfishBlackSpawn;

	public float randomXDeepfishBlackSpawn;

	public float randomYDeepfishBlackSpawn;

	public float MinRandomXDeepfishBlackSpawn;

	public float MaxRandomXDeepfishBlackSpawn;

	public float MinRandomYDeepfishBlackSpawn;

	public float MaxRandomYDeepfishBlackSpawn;

	public Transform prefabSpawnFish;

	/// <summary>
	/// Scratch position written just before each Instantiate call. spawnRandomBubbles takes no
	/// parameter and reads it, so the caller must set it first.
	/// </summary>
	public Vector2 vector;

	private Ray ray;

	private RaycastHit hit;

	public virtual void Start()
	{
		sceneLevel = 0;
		randomBubbleTimer = 0;
		SpawnTheMenu.fishCount = 0;
		vector = new Vector2(0.5f, 0.5f);
		// ViewportToWorldPoint takes a Vector3; the Vector2 converts to one with z 0, measured from
		// the camera. The z is then overwritten on each instance to set the draw depth, with negative
		// values nearer the camera.
		vector = Camera.main.ViewportToWorldPoint( vector );
		instanceBG = (Transform)Instantiate( prefabBG, vector, Quaternion.identity );
		// Moves the background from z 0 to z 10, behind the buttons at -8 and the clam at 6.
		instanceBG.transform.Translate( 0f, 0f, 10f );
		animationBG = (Animator)instanceBG.GetComponentInChildren( typeof(Animator) );
		vector = new Vector2(0.07f, 0.85f);
		vector = Camera.main.ViewportToWorldPoint( vector );
		InstancenoobifshButton = (Transform)Instantiate( noobifshButton, vector, Quaternion.identity );
		Vector3 noobifshButtonPosition = InstancenoobifshButton.position;
		noobifshButtonPosition.z = -8;
		InstancenoobifshButton.position = noobifshButtonPosition;
		vector = new Vector2(0.31f, 0.85f);
		vector = Camera.main.ViewportToWorldPoint( vector );
		InstanceclammisButton = (Transform)Instantiate( clammisButton, vector, Quaternion.identity );
		Vector3 clammisButtonPosition = InstanceclammisButton.position;
		clammisButtonPosition.z = -8;
		InstanceclammisButton.position = clammisButtonPosition;
		vector = new Vector2(0.31f, 0.96f);
		vector = Camera.main.ViewportToWorldPoint( vector );
		InstanceclammisPriceTag1 = (Transform)Instantiate( clammisPriceTag1, vector, Quaternion.identity );
		Vector3 priceTag1Position = InstanceclammisPriceTag1.position;
		priceTag1Position.z = -8;
		InstanceclammisPriceTag1.position = priceTag1Position;
		// Rolls the first delay for each of the three waves that Update times; when min equals
		// max, the delay is exactly that value.
		RandomSquidSpawnTime = UnityEngine.Random.Range( minSquidSpawn, maxSquidSpawn );
		RandomBomberSharkSpawnTime = UnityEngine.Random.Range( minBomberSharkSpawn, maxBomberSharkSpawn );
		RandomDeepfishBlackSpawnTime = UnityEngine.Random.Range( minDeepfishBlackSpawn, maxDeepfishBlackSpawn );
		vector = new Vector2(0.7f, 0.1f);
		vector = Camera.main.ViewportToWorldPoint( vector );
		instanceClammis = (Transform)Instantiate( prefabClammis, vector, Quaternion.identity );
		Vector3 clammisPosition = instanceClammis.position;
		// Puts the clam at z 6, behind the pearl placed at z 4 on the last upgrade and in front of
		// the background at 10.
		clammisPosition.z = 6;
		instanceClammis.position = clammisPosition;
	}

	public virtual void Update()
	{
		// All four timers advance by frame time, so they count seconds whatever the frame rate.
		RandomBomberSharkSpawnCounter += Time.deltaTime;
		RandomDeepfishBlackSpawnCounter += Time.deltaTime;
		RandomSquidSpawnCounter += Time.deltaTime;
		randomBubbleTimer += Time.deltaTime;
		float x;
		float y;
		// The warning starts 3 seconds before any wave; with a delay of 70, it shows from 67 to 70
		// seconds. This block runs before the spawn checks, so on the frame a wave fires, the text
		// and sound exist to be destroyed even if one long frame jumped past the whole window.
		if (RandomBomberSharkSpawnCounter >= RandomBomberSharkSpawnTime - 3 || RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime - 3 || RandomSquidSpawnCounter >= RandomSquidSpawnTime - 3)
		{
			animationBG.SetInteger("Danger", 1);
			if (instanceDangerText == null)
			{
				vector = new Vector2(0.5f, 0.3f);
				vector = Camera.main.ViewportToWorldPoint( vector );
				instanceDangerText = (Transform)Instantiate( DangerText, vector, Quaternion.identity );
				Vector3 dangerTextPosition = instanceDangerText.position;
				dangerTextPosition.z = -7;
				instanceDangerText.position = dangerTextPosition;
			}
			if (instancedangerLoopSound == null)
			{
				vector = new Vector2(0.5f, 0.5f);
				vector = Camera.main.ViewportToWorldPoint( vector );
				instancedangerLoopSound = (Transform)Instantiate( dangerLoopSound, vector, Quaternion.identity );
			}
		}
		// Each wave clears the single shared warning. If two waves are close, the second wave's
		// warning disappears when the first spawns and comes back on the next frame, because its
		// counter is still within 3 seconds.
		if (RandomBomberSharkSpawnCounter >= RandomBomberSharkSpawnTime)
		{
			animationBG.SetInteger("Danger", 0);
			Destroy( instanceDangerText.gameObject );
			Destroy( instancedangerLoopSound.gameObject );
			spawnBomberShark();
			// Starting from 0, the second spawn raises this to 2, so the delay after it is exactly
			// 70; the delay after the third and every later spawn is 75.
			sharkType++;
			if (sharkType == 2)
			{
				minBomberSharkSpawn = 70f;
				maxBomberSharkSpawn = 70f;
			}
			if (sharkType == 3)
			{
				minBomberSharkSpawn = 75f;
				maxBomberSharkSpawn = 75f;
			}
			RandomBomberSharkSpawnTime = UnityEngine.Random.Range( minBomberSharkSpawn, maxBomberSharkSpawn );
			RandomBomberSharkSpawnCounter = 0f;
		}
		if (RandomDeepfishBlackSpawnCounter >= RandomDeepfishBlackSpawnTime)
		{
			animationBG.SetInteger("Danger", 0);
			Destroy( instanceDangerText.gameObject );
			Destroy( instancedangerLoopSound.gameObject );
			spawnDeepfishBlack();
			// Raised after spawnDeepfishBlack runs, so when counting from 0 the second prefab
			// first appears on the third spawn.
			deepfishBlackType++;
			if (deepfishBlackType == 2)
			{
				minDeepfishBlackSpawn = 70f;
				maxDeepfishBlackSpawn = 70f;
			}
			if (deepfishBlackType == 3)
			{
				minDeepfishBlackSpawn = 75f;
				maxDeepfishBlackSpawn = 75f;
			}
			RandomDeepfishBlackSpawnTime = UnityEngine.Random.Range( minDeepfishBlackSpawn, maxDeepfishBlackSpawn );
			RandomDeepfishBlackSpawnCounter = 0f;
		}
		if (RandomSquidSpawnCounter >= RandomSquidSpawnTime)
		{
			animationBG.SetInteger("Danger", 0);
			Destroy( instanceDangerText.gameObject );
			Destroy( instancedangerLoopSound.gameObject );
			// spawnEvilSquid reads SquidType before the increment below, so when counting from 0
			// the third wave is the first with two squids.
			spawnEvilSquid();
			SquidType++;
			if (SquidType == 2)
			{
				minSquidSpawn = 70f;
				maxSquidSpawn = 70f;
			}
			if (SquidType == 3)
			{
				minSquidSpawn = 75f;
				maxSquidSpawn = 75f;
			}
			RandomSquidSpawnTime = UnityEngine.Random.Range( minSquidSpawn, maxSquidSpawn );
			RandomSquidSpawnCounter = 0f;
		}
		// Puts a random point in the lower part of the screen into vector, where
		// spawnRandomBubbles picks it up.
		if (randomBubbleTimer >= 10)
		{
			randomBubbleTimer = 0;
			x = UnityEngine.Random.Range( 0.2f, 0.8f );
			y = UnityEngine.Random.Range( 0.15f, 0.25f );
			vector = new Vector2(x, y);
			vector = Camera.main.ViewportToWorldPoint( vector );
			spawnRandomBubbles();
		}
		// Clicks are tested with a 3D physics ray from the camera through the cursor, so only
		// objects with 3D colliders can be hit. The tag of the hit object chooses the action.
		if (Input.GetMouseButtonDown( 0 ))
		{
			ray = Camera.main.ScreenPointToRay( Input.mousePosition );
			if (Physics.Raycast( ray, out hit ))
			{
				if (hit.transform.tag == "UpgradeClam")
				{
					Debug.Log( sceneLevel );
					// A purchase needs gold at least equal to the current price; with less gold,
					// nothing changes. For example, with 500 gold and a price of 300, the level
					// rises by one and 200 gold remains.
					if (GoldScore.playersGold >= goldScoreLimit)
					{
						sceneLevel++;
						GoldScore.playersGold -= goldScoreLimit;
						// Each price tag is destroyed and replaced at the same viewport point, so
						// one tag shows at a time. The new tag sits at z -4 rather than the -8
						// used in Start.
						if (sceneLevel == 1)
						{
							((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl2;
							goldScoreLimit = goldScoreLimitLvl2;
							Destroy( InstanceclammisPriceTag1.gameObject );
							vector = new Vector2(0.31f, 0.96f);
							vector = Camera.main.ViewportToWorldPoint( vector );
							InstanceclammisPriceTag2 = (Transform)Instantiate( clammisPriceTag2, vector, Quaternion.identity );
							Vector3 priceTag2Position = InstanceclammisPriceTag2.position;
							priceTag2Position.z = -4;
							InstanceclammisPriceTag2.position = priceTag2Position;
						}
						else
						{
							if (sceneLevel == 2)
							{
								((SpriteRenderer)InstanceclammisButton.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammisButtonLvl3;
								((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl2;
								goldScoreLimit = goldScoreLimitLvl3;
								Destroy( InstanceclammisPriceTag2.gameObject );
								vector = new Vector2(0.31f, 0.96f);
								vector = Camera.main.ViewportToWorldPoint( vector );
								InstanceclammisPriceTag3 = (Transform)Instantiate( clammisPriceTag3, vector, Quaternion.identity );
								Vector3 priceTag3Position = InstanceclammisPriceTag3.position;
								priceTag3Position.z = -4;
								InstanceclammisPriceTag3.position = priceTag3Position;
							}
						}
						Debug.Log( sceneLevel );
						// This check sits outside the chain above, so it runs on the purchase that
						// brings the level to 3. Removing the BoxCollider on the button's root
						// leaves the ray nothing to hit there, if that is the button's only
						// collider.
						if (sceneLevel == 3)
						{
							((SpriteRenderer)instanceClammis.gameObject.GetComponentInChildren(typeof(SpriteRenderer))).sprite = clammislvl3;
							Destroy( InstanceclammisButton.gameObject.GetComponent(typeof(BoxCollider)) );
							vector = new Vector2(0.7f, -0.02f);
							vector = Camera.main.ViewportToWorldPoint( vector );
							instanceendOflevelLight = (Transform)Instantiate( endOflevelLightprefab, vector, Quaternion.identity );
							instanceendOflevelLight.Rotate( 90f, 0f, 0f );
							// The pearl is placed from the clam's world position, so the 0.02
							// offset here is in world units, not a viewport fraction. Its z of 4
							// puts it in front of the clam at 6.
							vector = new Vector2(instanceClammis.transform.position.x, instanceClammis.transform.position.y - 0.02f);
							InstancePerlPrefab = (Transform)Instantiate( perlPrefab, vector, Quaternion.identity );
							Vector3 perlPosition = InstancePerlPrefab.position;
							perlPosition.z = 4;
							InstancePerlPrefab.position = perlPosition;
						}
					}
				}
				else
				{
					// Each remaining tag loads a named scene, which replaces this level.
					if (hit.transform.tag == "vicshopbutton")
					{
						Application.LoadLevel( "UnlockPetsScene" );
					}
					else
					{
						if (hit.transform.tag == "viclevelbutton")
						{
							Application.LoadLevel( "ChooseLevelScene" );
						}
						else
						{
							if (hit.transform.tag == "vicrestartbutton")
							{
								Application.LoadLevel( "level1" );
							}
							else
							{
								if (hit.transform.tag == "vicmenubutton")
								{
									Application.LoadLevel( "MainMenu" );
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Places one deepfish at a random viewport point within the X and Y ranges and sets it to z
	/// -8. It sees deepfishBlackType before Update increments it, so a value of 2 or more picks the
	/// second prefab.
	/// </summary>
	public virtual void spawnDeepfishBlack()
	{
		randomXDeepfishBlackSpawn = UnityEngine.Random.Range( MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn );
		randomYDeepfishBlackSpawn = UnityEngine.Random.Range( MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn );
		vector = new Vector2(randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
		vector = Camera.main.ViewportToWorldPoint( vector );
		if (deepfishBlackType >= 2)
		{
			instanceprefabDeepfishBlack = (Transform)Instantiate( prefabDeepfishBlack2, vector, Quaternion.identity );
			Vector3 deepfishPosition = instanceprefabDeepfishBlack.position;
			deepfishPosition.z = -8;
			instanceprefabDeepfishBlack.position = deepfishPosition;
		}
		else
		{
			instanceprefabDeepfishBlack = (Transform)Instantiate( prefabDeepfishBlack, vector, Quaternion.identity );
			Vector3 deepfishPosition = instanceprefabDeepfishBlack.position;
			deepfishPosition.z = -8;
			instanceprefabDeepfishBlack.position = deepfishPosition;
		}
	}

	/// <summary>
	/// The extra squids from the branches below add to the one always made at the end. A type of 2
	/// or 3 gives 2 squids in all, 4 to 6 gives 3, 7 and up gives 5, and any other value gives 1.
	/// Each squid gets its own random point, z -5 and a 90 degree turn about z.
	/// </summary>
	public virtual void spawnEvilSquid()
	{
		if (SquidType == 2 || SquidType == 3)
		{
			randomXSquidhSpawn = UnityEngine.Random.Range( MinRandomXSquidSpawn, MaxRandomXSquidSpawn );
			randomYSquidSpawn = UnityEngine.Random.Range( MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn );
			vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
			vector = Camera.main.ViewportToWorldPoint( vector );
			instanceprefabEvilSquid = (Transform)Instantiate( prefabEvilSquid, vector, Quaternion.identity );
			Vector3 extraSquidPosition = instanceprefabEvilSquid.position;
			extraSquidPosition.z = -5;
			instanceprefabEvilSquid.position = extraSquidPosition;
			instanceprefabEvilSquid.Rotate( 0f, 0f, 90f );
		}
		if (SquidType == 4 || SquidType == 5 || SquidType == 6)
		{
			for (int i = 0; i < 2; i++)
			{
				randomXSquidhSpawn = UnityEngine.Random.Range( MinRandomXSquidSpawn, MaxRandomXSquidSpawn );
				randomYSquidSpawn = UnityEngine.Random.Range( MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn );
				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint( vector );
				instanceprefabEvilSquid = (Transform)Instantiate( prefabEvilSquid, vector, Quaternion.identity );
				Vector3 extraSquidPosition = instanceprefabEvilSquid.position;
				extraSquidPosition.z = -5;
				instanceprefabEvilSquid.position = extraSquidPosition;
				instanceprefabEvilSquid.Rotate( 0f, 0f, 90f );
			}
		}
		if (SquidType >= 7)
		{
			for (int i = 0; i < 4; i++)
			{
				randomXSquidhSpawn = UnityEngine.Random.Range( MinRandomXSquidSpawn, MaxRandomXSquidSpawn );
				randomYSquidSpawn = UnityEngine.Random.Range( MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn );
				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint( vector );
				instanceprefabEvilSquid = (Transform)Instantiate( prefabEvilSquid, vector, Quaternion.identity );
				Vector3 extraSquidPosition = instanceprefabEvilSquid.position;
				extraSquidPosition.z = -5;
				instanceprefabEvilSquid.position = extraSquidPosition;
				instanceprefabEvilSquid.Rotate( 0f, 0f, 90f );
			}
		}
		randomXSquidhSpawn = UnityEngine.Random.Range( MinRandomXSquidSpawn, MaxRandomXSquidSpawn );
		randomYSquidSpawn = UnityEngine.Random.Range( MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn );
		vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
		vector = Camera.main.ViewportToWorldPoint( vector );
		// instanceprefabEvilSquid keeps only the last squid made, so earlier squids from the same
		// wave are not referenced afterward.
		instanceprefabEvilSquid = (Transform)Instantiate( prefabEvilSquid, vector, Quaternion.identity );
		Vector3 squidPosition = instanceprefabEvilSquid.position;
		squidPosition.z = -5;
		instanceprefabEvilSquid.position = squidPosition;
		instanceprefabEvilSquid.Rotate( 0f, 0f, 90f );
	}

	/// <summary>
	/// Spawns one bomber at a random viewport point within its X and Y ranges and sets it to z 0,
	/// between the buttons at -8 and the clam at 6.
	/// </summary>
	public virtual void spawnBomberShark()
	{
		randomXBomberSharkSpawn = UnityEngine.Random.Range( MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn );
		randomYBomberSharkSpawn = UnityEngine.Random.Range( MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn );
		vector = new Vector2(randomXBomberSharkSpawn, randomYBomberSharkSpawn);
		vector = Camera.main.ViewportToWorldPoint( vector );
		instanceBomberShark = (Transform)Instantiate( BomberShark, vector, Quaternion.identity );
		Vector3 bomberPosition = instanceBomberShark.position;
		bomberPosition.z = 0;
		instanceBomberShark.position = bomberPosition;
	}

	/// <summary>
	/// Uses whatever vector holds, so Update sets it to the random point just before the call. The
	/// bubbles keep the z of 0 that the Vector2 field gives them.
	/// </summary>
	public virtual void spawnRandomBubbles()
	{
		Instantiate( prefabBubbles, vector, Quaternion.identity );
	}

	public virtual void Main()
	{
	}

}
