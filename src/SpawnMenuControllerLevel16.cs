using System;
using UnityEngine;

[Serializable]
public class SpawnMenuControllerLevel16 : MonoBehaviour
{

	public AudioClip onUpgradeClickSound;

	public Transform dangerLoopSound;

	public AudioClip perlAppearSound;

	private Transform instancedangerLoopSound;

	public AudioClip SpawnEnemySound;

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

	public int sceneLevel;

	public int goldScoreLimit;

	public int goldScoreLimitLvl2;

	public int goldScoreLimitLvl3;

	public Transform prefabBubbles;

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

	public int sharkType;

	public Transform instanceBomberShark;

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

	public Vector2 vector;

	private Ray ray;

	private RaycastHit hit;

	public virtual void Start()
	{
		sceneLevel = 0;
		randomBubbleTimer = 0;
		SpawnTheMenu.fishCount = 0;
		vector = new Vector2(0.5f, 0.5f);
		// ViewportToWorldPoint takes a Vector3; the cast from Vector2 gives z 0, measured from the
		// camera. The z is then overwritten on each instance to set the draw depth, with negative
		// values nearer the camera.
		vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
		instanceBG = (Transform)Instantiate( prefabBG, (Vector3)vector, Quaternion.identity );
		instanceBG.transform.Translate( 0f, 0f, 10f );
		animationBG = (Animator)instanceBG.GetComponentInChildren( typeof(Animator) );
		vector = new Vector2(0.07f, 0.85f);
		vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
		InstancenoobifshButton = (Transform)Instantiate( noobifshButton, (Vector3)vector, Quaternion.identity );
		// The position is copied, changed and written back because Transform.position returns a
		// struct copy. Setting z on it directly would not change the object.
		int num = -8;
		Vector3 position = InstancenoobifshButton.position;
		float num2 = (position.z = (float)num);
		Vector3 vector2;
		InstancenoobifshButton.position = vector2 = position;
		vector = new Vector2(0.31f, 0.85f);
		vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
		InstanceclammisButton = (Transform)Instantiate( clammisButton, (Vector3)vector, Quaternion.identity );
		num = -8;
		Vector3 position2 = InstanceclammisButton.position;
		float num3 = (position2.z = (float)num);
		Vector3 vector3;
		InstanceclammisButton.position = vector3 = position2;
		vector = new Vector2(0.31f, 0.96f);
		vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
		InstanceclammisPriceTag1 = (Transform)Instantiate( clammisPriceTag1, (Vector3)vector, Quaternion.identity );
		num = -8;
		Vector3 position3 = InstanceclammisPriceTag1.position;
		float num4 = (position3.z = (float)num);
		Vector3 vector4;
		InstanceclammisPriceTag1.position = vector4 = position3;
		// Only the squid, bomber and deepfish timers are drawn here. The tiger shark fields are
		// never used by this class.
		RandomSquidSpawnTime = UnityEngine.Random.Range( minSquidSpawn, maxSquidSpawn );
		RandomBomberSharkSpawnTime = UnityEngine.Random.Range( minBomberSharkSpawn, maxBomberSharkSpawn );
		RandomDeepfishBlackSpawnTime = UnityEngine.Random.Range( minDeepfishBlackSpawn, maxDeepfishBlackSpawn );
		vector = new Vector2(0.7f, 0.1f);
		vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
		instanceClammis = (Transform)Instantiate( prefabClammis, (Vector3)vector, Quaternion.identity );
		num = 6;
		Vector3 position4 = instanceClammis.position;
		float num5 = (position4.z = (float)num);
		Vector3 vector5;
		instanceClammis.position = vector5 = position4;
	}

	/// <summary>
	/// Each frame advances the three wave timers and the bubble timer. It shows the danger warning,
	/// spawns any wave that is due, and handles one mouse click through a physics raycast. Only
	/// colliders hit by Physics.Raycast, which are 3D, can receive clicks.
	/// </summary>
	public virtual void Update()
	{
		RandomBomberSharkSpawnCounter += Time.deltaTime;
		RandomDeepfishBlackSpawnCounter += Time.deltaTime;
		RandomSquidSpawnCounter += Time.deltaTime;
		randomBubbleTimer += Time.deltaTime;
		float x;
		float y;
		int num;
		int num2;
		int num3;
		int num4;
		// The warning starts 3 seconds before any of the three wave timers is due. For example, a
		// squid time of 70 raises it once the squid counter reaches 67. It stays up until one of
		// the waves actually spawns.
		if ((double)RandomBomberSharkSpawnCounter >= (double)RandomBomberSharkSpawnTime - 3 || (double)RandomDeepfishBlackSpawnCounter >= (double)RandomDeepfishBlackSpawnTime - 3 || (double)RandomSquidSpawnCounter >= (double)RandomSquidSpawnTime - 3)
		{
			animationBG.SetInteger("Danger", 1);
			// The null checks keep the warning text and loop sound to a single instance while the
			// condition stays true over many frames. Unity's destroyed-object equality makes them
			// null again after a wave destroys them.
			if (instanceDangerText == null)
			{
				vector = new Vector2(0.5f, 0.3f);
				vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
				instanceDangerText = (Transform)Instantiate( DangerText, (Vector3)vector, Quaternion.identity );
				num = -7;
				Vector3 position5 = instanceDangerText.position;
				float num5 = (position5.z = (float)num);
				Vector3 vector5;
				instanceDangerText.position = vector5 = position5;
			}
			if (instancedangerLoopSound == null)
			{
				vector = new Vector2(0.5f, 0.5f);
				vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
				instancedangerLoopSound = (Transform)Instantiate( dangerLoopSound, (Vector3)vector, Quaternion.identity );
			}
		}
		// Each wave check below destroys the warning text and loop sound, which exist only if the
		// warning block above ran this frame or earlier. A spawn time of 3 seconds or less still
		// works, because the warning condition is reached first in the same frame. Two waves due
		// in the same frame both call Destroy on the same objects.
		if ((double)RandomBomberSharkSpawnCounter >= (double)RandomBomberSharkSpawnTime)
		{
			animationBG.SetInteger("Danger", 0);
			Destroy( instanceDangerText.gameObject );
			Destroy( instancedangerLoopSound.gameObject );
			spawnBomberShark();
			// Each wave advances its type counter before the next interval is drawn. So waves 2
			// and 3 get fixed intervals of 70 and 75 seconds. Later waves keep 75, since the min
			// and max are not changed again.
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
			// Random.Range with equal float bounds returns that value, so from the second wave on
			// the interval is fixed. Resetting the counter to 0 rather than subtracting drops any
			// overshoot from the frame.
			RandomBomberSharkSpawnTime = UnityEngine.Random.Range( minBomberSharkSpawn, maxBomberSharkSpawn );
			RandomBomberSharkSpawnCounter = 0f;
		}
		if ((double)RandomDeepfishBlackSpawnCounter >= (double)RandomDeepfishBlackSpawnTime)
		{
			animationBG.SetInteger("Danger", 0);
			Destroy( instanceDangerText.gameObject );
			Destroy( instancedangerLoopSound.gameObject );
			spawnDeepfishBlack();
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
		if ((double)RandomSquidSpawnCounter >= (double)RandomSquidSpawnTime)
		{
			animationBG.SetInteger("Danger", 0);
			Destroy( instanceDangerText.gameObject );
			Destroy( instancedangerLoopSound.gameObject );
			// SquidType is incremented after this call, so the spawn uses the count before this
			// wave. The first call, with type 0 or 1, spawns one squid. Types 2–3 spawn 2, types
			// 4–6 spawn 3, and type 7 and up spawns 5, because the single spawn at the end of
			// spawnEvilSquid always runs as well.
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
		// A bubble spawns every 10 seconds at a random viewport point across the lower part of the
		// screen. spawnRandomBubbles reads the shared vector field, so this field has to be set
		// just before the call.
		if ((double)randomBubbleTimer >= 10.0)
		{
			randomBubbleTimer = 0;
			x = UnityEngine.Random.Range( 0.2f, 0.8f );
			y = UnityEngine.Random.Range( 0.15f, 0.25f );
			vector = new Vector2(x, y);
			vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
			spawnRandomBubbles();
		}
		if (Input.GetMouseButtonDown( 0 ))
		{
			ray = Camera.main.ScreenPointToRay( Input.mousePosition );
			if (Physics.Raycast( ray, out hit ))
			{
				if (hit.transform.tag == "UpgradeClam")
				{
					Debug.Log( sceneLevel );
					// The price is checked and paid before the stage advances. goldScoreLimit is
					// then swapped to the next stage's price, so each click pays the price of the
					// stage being bought.
					if (GoldScore.playersGold >= goldScoreLimit)
					{
						sceneLevel++;
						GoldScore.playersGold -= goldScoreLimit;
						if (sceneLevel == 1)
						{
							(((SpriteRenderer)((Component)InstanceclammisButton).gameObject.GetComponentInChildren(typeof(SpriteRenderer)))).sprite = clammisButtonLvl2;
							goldScoreLimit = goldScoreLimitLvl2;
							Destroy( ((Component)InstanceclammisPriceTag1).gameObject );
							vector = new Vector2(0.31f, 0.96f);
							vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
							InstanceclammisPriceTag2 = (Transform)Instantiate( clammisPriceTag2, (Vector3)vector, Quaternion.identity );
							num2 = -4;
							Vector3 position6 = InstanceclammisPriceTag2.position;
							float num6 = (position6.z = (float)num2);
							Vector3 vector6;
							InstanceclammisPriceTag2.position = vector6 = position6;
						}
						else
						{
							if (sceneLevel == 2)
							{
								(((SpriteRenderer)((Component)InstanceclammisButton).gameObject.GetComponentInChildren(typeof(SpriteRenderer)))).sprite = clammisButtonLvl3;
								(((SpriteRenderer)((Component)instanceClammis).gameObject.GetComponentInChildren(typeof(SpriteRenderer)))).sprite = clammislvl2;
								goldScoreLimit = goldScoreLimitLvl3;
								Destroy( ((Component)InstanceclammisPriceTag2).gameObject );
								vector = new Vector2(0.31f, 0.96f);
								vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
								InstanceclammisPriceTag3 = (Transform)Instantiate( clammisPriceTag3, (Vector3)vector, Quaternion.identity );
								num3 = -4;
								Vector3 position7 = InstanceclammisPriceTag3.position;
								float num7 = (position7.z = (float)num3);
								Vector3 vector7;
								InstanceclammisPriceTag3.position = vector7 = position7;
							}
						}
						Debug.Log( sceneLevel );
						// This is a separate if, not part of the else chain, because stage 3
						// follows the stage 2 purchase. Removing the button's BoxCollider stops
						// later raycasts from hitting the UpgradeClam tag, which caps sceneLevel
						// at 3.
						if (sceneLevel == 3)
						{
							(((SpriteRenderer)((Component)instanceClammis).gameObject.GetComponentInChildren(typeof(SpriteRenderer)))).sprite = clammislvl3;
							Destroy( (BoxCollider)((Component)InstanceclammisButton).gameObject.GetComponent(typeof(BoxCollider)) );
							vector = new Vector2(0.7f, -0.02f);
							vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
							instanceendOflevelLight = (Transform)Instantiate( endOflevelLightprefab, (Vector3)vector, Quaternion.identity );
							instanceendOflevelLight.Rotate( 90f, 0f, 0f );
							// The pearl is placed just below the clam's current world position
							// rather than at a viewport point, so it follows wherever the clam was
							// placed. The z value of 4 puts it in front of the clam at z 6.
							vector = new Vector2(((Component)instanceClammis).transform.position.x, ((Component)instanceClammis).transform.position.y - 0.02f);
							InstancePerlPrefab = (Transform)Instantiate( perlPrefab, (Vector3)vector, Quaternion.identity );
							num4 = 4;
							Vector3 position8 = InstancePerlPrefab.position;
							float num8 = (position8.z = (float)num4);
							Vector3 vector8;
							InstancePerlPrefab.position = vector8 = position8;
						}
					}
				}
				else
				{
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
								// The restart button loads "level1" by name.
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
	/// Types 0 and 1 use the first prefab. From the second wave on, which is after the increment,
	/// the second prefab is used. prefabDeepfishBlack3 is never instantiated here.
	/// </summary>
	public virtual void spawnDeepfishBlack()
	{
		randomXDeepfishBlackSpawn = UnityEngine.Random.Range( MinRandomXDeepfishBlackSpawn, MaxRandomXDeepfishBlackSpawn );
		randomYDeepfishBlackSpawn = UnityEngine.Random.Range( MinRandomYDeepfishBlackSpawn, MaxRandomYDeepfishBlackSpawn );
		vector = new Vector2(randomXDeepfishBlackSpawn, randomYDeepfishBlackSpawn);
		vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
		int num;
		int num2;
		if (deepfishBlackType >= 2)
		{
			instanceprefabDeepfishBlack = (Transform)Instantiate( prefabDeepfishBlack2, (Vector3)vector, Quaternion.identity );
			num = -8;
			Vector3 position3 = instanceprefabDeepfishBlack.position;
			float num3 = (position3.z = (float)num);
			Vector3 vector3;
			instanceprefabDeepfishBlack.position = vector3 = position3;
		}
		else
		{
			instanceprefabDeepfishBlack = (Transform)Instantiate( prefabDeepfishBlack, (Vector3)vector, Quaternion.identity );
			num2 = -8;
			Vector3 position4 = instanceprefabDeepfishBlack.position;
			float num4 = (position4.z = (float)num2);
			Vector3 vector4;
			instanceprefabDeepfishBlack.position = vector4 = position4;
		}
	}

	/// <summary>
	/// Every squid gets a fresh random viewport position within the configured min and max range,
	/// and is rotated 90 degrees around z.
	/// </summary>
	public virtual void spawnEvilSquid()
	{
		int num;
		int num2;
		int num3;
		int num4;
		if (SquidType == 2 || SquidType == 3)
		{
			randomXSquidhSpawn = UnityEngine.Random.Range( MinRandomXSquidSpawn, MaxRandomXSquidSpawn );
			randomYSquidSpawn = UnityEngine.Random.Range( MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn );
			vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
			vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
			instanceprefabEvilSquid = (Transform)Instantiate( prefabEvilSquid, (Vector3)vector, Quaternion.identity );
			num = -5;
			Vector3 position6 = instanceprefabEvilSquid.position;
			float num7 = (position6.z = (float)num);
			Vector3 vector6;
			instanceprefabEvilSquid.position = vector6 = position6;
			instanceprefabEvilSquid.Rotate( 0f, 0f, 90f );
		}
		if (SquidType == 4 || SquidType == 5 || SquidType == 6)
		{
			num = 0;
			for (; num < 2; num++)
			{
				randomXSquidhSpawn = UnityEngine.Random.Range( MinRandomXSquidSpawn, MaxRandomXSquidSpawn );
				randomYSquidSpawn = UnityEngine.Random.Range( MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn );
				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
				instanceprefabEvilSquid = (Transform)Instantiate( prefabEvilSquid, (Vector3)vector, Quaternion.identity );
				num2 = -5;
				Vector3 position7 = instanceprefabEvilSquid.position;
				float num9 = (position7.z = (float)num2);
				Vector3 vector7;
				instanceprefabEvilSquid.position = vector7 = position7;
				instanceprefabEvilSquid.Rotate( 0f, 0f, 90f );
			}
		}
		if (SquidType >= 7)
		{
			num = 0;
			for (; num < 4; num++)
			{
				randomXSquidhSpawn = UnityEngine.Random.Range( MinRandomXSquidSpawn, MaxRandomXSquidSpawn );
				randomYSquidSpawn = UnityEngine.Random.Range( MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn );
				vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
				vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
				instanceprefabEvilSquid = (Transform)Instantiate( prefabEvilSquid, (Vector3)vector, Quaternion.identity );
				num3 = -5;
				Vector3 position8 = instanceprefabEvilSquid.position;
				float num11 = (position8.z = (float)num3);
				Vector3 vector8;
				instanceprefabEvilSquid.position = vector8 = position8;
				instanceprefabEvilSquid.Rotate( 0f, 0f, 90f );
			}
		}
		randomXSquidhSpawn = UnityEngine.Random.Range( MinRandomXSquidSpawn, MaxRandomXSquidSpawn );
		randomYSquidSpawn = UnityEngine.Random.Range( MinRandomYSquidfishSpawn, MaxRandomYSquidfishSpawn );
		vector = new Vector2(randomXSquidhSpawn, randomYSquidSpawn);
		vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
		instanceprefabEvilSquid = (Transform)Instantiate( prefabEvilSquid, (Vector3)vector, Quaternion.identity );
		num4 = -5;
		Vector3 position9 = instanceprefabEvilSquid.position;
		float num12 = (position9.z = (float)num4);
		Vector3 vector9;
		instanceprefabEvilSquid.position = vector9 = position9;
		instanceprefabEvilSquid.Rotate( 0f, 0f, 90f );
	}

	public virtual void spawnBomberShark()
	{
		randomXBomberSharkSpawn = UnityEngine.Random.Range( MinRandomXBomberSharkSpawn, MaxRandomXBomberSharkSpawn );
		randomYBomberSharkSpawn = UnityEngine.Random.Range( MinRandomYBomberSharkSpawn, MaxRandomYBomberSharkSpawn );
		vector = new Vector2(randomXBomberSharkSpawn, randomYBomberSharkSpawn);
		vector = Camera.main.ViewportToWorldPoint( (Vector3)vector );
		instanceBomberShark = (Transform)Instantiate( BomberShark, (Vector3)vector, Quaternion.identity );
		// The bomber shark is placed at z 0, unlike the other enemies at negative z.
		int num = 0;
		Vector3 position = instanceBomberShark.position;
		float num2 = (position.z = (float)num);
		Vector3 vector2;
		instanceBomberShark.position = vector2 = position;
	}

	public virtual void spawnRandomBubbles()
	{
		Instantiate( prefabBubbles, (Vector3)vector, Quaternion.identity );
	}

	/// <summary>
	/// Main is empty and Unity does not call it as a message.
	/// </summary>
	public virtual void Main()
	{
	}

}
