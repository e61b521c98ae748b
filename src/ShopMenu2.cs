/*
 * Runs a grid-style shop scene in Unity where the player spends gems, stored under the PlayerPrefs
 * key TotalGems, to unlock pets, boat levels, a food upgrade and a head start. Start builds the
 * background, navigation buttons and pearl counter, then calls SetUpPetMenu to lay out one
 * tappable tile per item. It then re-skins and strips the colliders of tiles whose items
 * PlayerPrefs already records as owned. Update raycasts each click into the scene and dispatches
 * on the hit object's tag: a tile opens a centred popup, and that popup's buy button either plays
 * an error sound or charges the price, marks the item owned and closes the popup. The
 * menuWindowOpen flag shared by these branches stops a second popup from opening while one is up,
 * and LoadADthenMenu handles the return to the main menu.
 */
using System;
using UnityEngine;

/// <summary>
/// Every scene object the shop creates is kept in an Instance-prefixed field so Start and Update
/// can later change its sprite, remove its collider or destroy it; tile fields are filled by
/// SetUpPetMenu during Start, and popup fields only once that popup has been opened.
/// </summary>
[Serializable]
public class ShopMenu2 : MonoBehaviour
{
	/// <summary>
	/// Each sound is played through AudioSource.PlayClipAtPoint at the hit object's position:
	/// buttonsSound on every click that hits any collider, buyPetSound on a completed purchase, and
	/// errorBuy when a buy button is tapped without enough gems.
	/// </summary>
	public AudioClip buttonsSound;
	public AudioClip buyPetSound;
	public AudioClip errorBuy;
	public Transform prefabBG;
	public Transform instanceBG;
	public GameObject InstancequitADBanner;
	/// <summary>
	/// Owned sprites replace the sprite of the SpriteRenderer that GetComponentInChildren finds on
	/// an item's tile once the item is bought, either in Update at purchase time or in Start when
	/// PlayerPrefs already records it.
	/// </summary>
	public Sprite ealOwndSprite;
	public Sprite HeadstartOwndSprite;
	public Sprite Foodlvl3OwndSprite;
	/// <summary>
	/// NotAvailable and Available sprites go on the popup's header object, found by its buymenu
	/// tag, when the popup opens: Available when the prerequisite PlayerPrefs key exists and
	/// NotAvailable when it does not, whatever the gem balance.
	/// </summary>
	public Sprite Foodlvl3NotavailableSprite;
	public Sprite Foodlvl3AvailableSprite;
	public Sprite Boatlvl2OwndSprite;
	public Sprite Boatlvl2sNotavailableSprite;
	public Sprite Boatlvl2AvailableSprite;
	public Sprite Boatlvl3OwndSprite;
	public Sprite Boatlvl3sNotavailableSprite;
	public Sprite Boatlvl3AvailableSprite;
	public Sprite TwinCrabsOwndSprite;
	public Sprite TwinCrabsNotavailableSprite;
	public Sprite TwinCrabsAvailableSprite;
	public Sprite TwinhorsesOwndSprite;
	public Sprite TwinhorsesNotavailableSprite;
	public Sprite TwinhorsesAvailableSprite;
	public Sprite FatherOwndSprite;
	public Sprite FatherNotavailableSprite;
	public Sprite FatherAvailableSprite;
	public Sprite DiamondfishOwndSprite;
	public Sprite DiamondfishNotavailableSprite;
	public Sprite DiamondfishAvailableSprite;
	public Sprite ArmorturtleOwndSprite;
	public Sprite ArmorturtleNotavailableSprite;
	public Sprite ArmorturtleAvailableSprite;
	/// <summary>
	/// Buy button skins: green when TotalGems reaches the item's price and any prerequisite key
	/// exists, red otherwise; only the look changes, because the click branches re-check the gems
	/// themselves.
	/// </summary>
	public Sprite greenBUYbutton;
	public Sprite redBUYbutton;
	/// <summary>
	/// True while an item popup is open; every tile branch in Update requires it to be false, so
	/// clicking another tile behind an open popup opens nothing until buy or cancel resets it.
	/// </summary>
	public bool menuWindowOpen;
	/// <summary>
	/// Each prefab field is a template assigned in the Inspector, and the matching instance field
	/// holds the clone made from it, which is what the code later positions, re-skins or destroys.
	/// </summary>
	public Transform prefabMenuButton;
	public Transform instancePrefabMenuButton;
	public Transform prefabHeadstartButton;
	public Transform instanceprefabHeadstartButton;
	/// <summary>
	/// Popup prefabs, one per purchasable item; each instance field is assigned when the player
	/// taps that item's tile and is destroyed again by the popup's buy or cancel branch.
	/// </summary>
	public Transform prefabFoodlvl3menu;
	public Transform InstanceprefabFoodlvl3menu;
	public Transform prefabBoatlvl2menu;
	public Transform InstanceprefabBoatlvl2menu;
	public Transform prefabBoatlvl3menu;
	public Transform InstanceprefabBoatlvl3menu;
	public Transform prefabTwinMenu;
	public Transform InstanceprefabTwinMenu;
	public Transform prefabTwinCMenu;
	public Transform InstanceprefabTwinCMenu;
	public Transform prefabEelMenu;
	public Transform InstanceprefabEelMenu;
	public Transform prefabFatherMenu;
	public Transform InstanceprefabFatherMenu;
	public Transform prefabArmorturtleMenu;
	public Transform InstanceprefabArmorturtleMenu;
	public Transform prefabDiamondfishMenu;
	public Transform InstanceprefabDiamondfishMenu;
	public Transform prefabMoreButton;
	public Transform instanceprefabMoreButton;
	/// <summary>
	/// Tile prefabs laid out by SetUpPetMenu; Update tells tiles apart by the tag on the hit
	/// object, and each tile gets a BoxCollider so the raycast can reach it.
	/// </summary>
	public Transform Headstart;
	public Transform InstanceHeadstart;
	public Transform Foodlvl3;
	public Transform InstanceFoodlvl3;
	public Transform Boatlvl2;
	public Transform InstanceBoatlvl2;
	public Transform Boatlvl3;
	public Transform InstanceBoatlvl3;
	public Transform Twinhorses;
	public Transform InstanceTwinhorses;
	public Transform Twincrabs;
	public Transform InstanceTwincrabs;
	public Transform Eel;
	public Transform InstanceEel;
	public Transform Fatherfish;
	public Transform InstanceFatherfish;
	public Transform Diamondfish;
	public Transform InstanceDiamondfish;
	public Transform Armorturtle;
	public Transform InstanceArmorturtle;
	public int currentLevel;
	/// <summary>
	/// Viewport-space steps between tiles: addValueX between neighbours in a row and addValueY
	/// between the two rows. Viewport units run from 0 to 1 across the screen, so a step of 0.17 is
	/// about a sixth of its width.
	/// </summary>
	public float addValueX;
	public float addValueY;
	/// <summary>
	/// Viewport position of the next tile, set in the Inspector for the first tile and advanced by
	/// SetUpPetMenu as it places each one, so after Start it holds the last tile's position rather
	/// than the starting one.
	/// </summary>
	public float currentButtonPositionX;
	public float currentButtonPositionY;
	/// <summary>
	/// Pearl counter display, instantiated near the top right of the view in Start.
	/// </summary>
	public Transform prefabPerlCount;
	public Transform instancePerlCount;
	/// <summary>
	/// Reused by Update for every click; hit receives the closest collider the ray struck.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;
	
	/// <summary>
	/// Unity creates MonoBehaviour instances itself, so this constructor does nothing and all setup
	/// happens in Start.
	/// </summary>
	public ShopMenu2() {
	}
	
	/// <summary>
	/// Builds the scene once when the component starts. The ownership checks at the end depend on
	/// SetUpPetMenu having already filled the Instance tile fields and added their colliders.
	/// </summary>
	public virtual void Start()
	{
		// No popup is open when the scene starts.
		menuWindowOpen = false;
		
		// Viewport (0.5, 0.5) is the centre of the screen. With a viewport z of 0, the converted
		// point lies at the camera's own depth, which is why every spawn is followed by a line
		// that replaces z.
		var spawnPosition = new Vector3(0.5f, 0.5f);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		instanceBG = (Transform)Instantiate(prefabBG, spawnPosition, Quaternion.identity);
		// The background goes to z 10, deeper along z than the buttons at 0 and the popups at -3;
		// with a camera looking along +z, this leaves it at the back so the raycast reaches the
		// other colliders first.
		instanceBG.position = instanceBG.position = new Vector3 (instanceBG.position.x, instanceBG.position.y, 10);
		
		spawnPosition = new Vector3(0.1f, 0.1f);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		// Menu button at the lower left, 10% in from the left and bottom edges; its tag is what
		// the Backtomenubutton check in Update reacts to.
		instancePrefabMenuButton = (Transform)Instantiate(prefabMenuButton, spawnPosition, Quaternion.identity);
		instancePrefabMenuButton.position = instancePrefabMenuButton.position = new Vector3 (instancePrefabMenuButton.position.x , instancePrefabMenuButton.position.y, 0);
		
		spawnPosition = new Vector3(0.9f, 0.1f);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		// More button at the lower right, 90% across and 10% up, given z -3 like the popups.
		instanceprefabMoreButton = (Transform)Instantiate(prefabMoreButton, spawnPosition, Quaternion.identity);
		instanceprefabMoreButton.position = instanceprefabMoreButton.position = new Vector3 (instanceprefabMoreButton.position.x , instanceprefabMoreButton.position.y, -3);
		
		spawnPosition = new Vector3(0.78f, 0.92f);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		// Pearl counter at 78% across and 92% up the screen, kept at z 0.
		instancePerlCount = (Transform)Instantiate(prefabPerlCount, spawnPosition, Quaternion.identity);
		instancePerlCount.position = instancePerlCount.position = new Vector3 (instancePerlCount.position.x , instancePerlCount.position.y, 0);
		
		
		// Must run before the checks below, which read the Instance tile fields it assigns and
		// destroy the BoxCollider it adds.
		this.SetUpPetMenu();
		
		// Most items count as owned when their key merely exists in PlayerPrefs; the value written
		// at purchase and rewritten here is 0, so a GetInt test would not tell these apart from
		// unowned. An owned tile gets its owned sprite and loses its collider, so clicks no longer
		// open its popup.
		if(PlayerPrefs.HasKey("Foodlvl3"))
		{
			InstanceFoodlvl3.GetComponentInChildren<SpriteRenderer>().sprite = Foodlvl3OwndSprite;
			PlayerPrefs.SetInt("Foodlvl3",0);
			Destroy(InstanceFoodlvl3.gameObject.GetComponent<BoxCollider>());
		}
		// Headstart is the one item tested by value: it counts as owned only when the stored int
		// is exactly 1, which is what its purchase writes.
		if(PlayerPrefs.GetInt("Headstart") == 1)
		{
			InstanceHeadstart.GetComponentInChildren<SpriteRenderer>().sprite = HeadstartOwndSprite;
			PlayerPrefs.SetInt("Headstart", 1);
			Destroy(InstanceHeadstart.gameObject.GetComponent<BoxCollider>());
		}
		// BoatLvl2 ownership is also the prerequisite that the boat level 3 popup checks.
		if(PlayerPrefs.HasKey("BoatLvl2"))
		{
			InstanceBoatlvl2.GetComponentInChildren<SpriteRenderer>().sprite = Boatlvl2OwndSprite;
			PlayerPrefs.SetInt("BoatLvl2",0);
			Destroy(InstanceBoatlvl2.gameObject.GetComponent<BoxCollider>());
		}
		if(PlayerPrefs.HasKey("BoatLvl3"))
		{
			InstanceBoatlvl3.GetComponentInChildren<SpriteRenderer>().sprite = Boatlvl3OwndSprite;
			PlayerPrefs.SetInt("BoatLvl3",0);
			Destroy(InstanceBoatlvl3.gameObject.GetComponent<BoxCollider>());
		}
		if(PlayerPrefs.HasKey("Eel"))
		{
			InstanceEel.GetComponentInChildren<SpriteRenderer>().sprite = ealOwndSprite;
			PlayerPrefs.SetInt("Eel",0);
			Destroy(InstanceEel.gameObject.GetComponent<BoxCollider>());
		}
		// The key ArmorTurtle, with a capital T, must match the key written by the armor turtle
		// purchase in Update.
		if(PlayerPrefs.HasKey("ArmorTurtle"))
		{
			InstanceArmorturtle.GetComponentInChildren<SpriteRenderer>().sprite = ArmorturtleOwndSprite;
			PlayerPrefs.SetInt("ArmorTurtle",0);
			Destroy(InstanceArmorturtle.gameObject.GetComponent<BoxCollider>());
		}
		if(PlayerPrefs.HasKey("Fatherfish"))
		{
			InstanceFatherfish.GetComponentInChildren<SpriteRenderer>().sprite = FatherOwndSprite;
			PlayerPrefs.SetInt("Fatherfish",0);
			Destroy(InstanceFatherfish.gameObject.GetComponent<BoxCollider>());
		}
		if(PlayerPrefs.HasKey("Diamondfish"))
		{
			InstanceDiamondfish.GetComponentInChildren<SpriteRenderer>().sprite = DiamondfishOwndSprite;
			PlayerPrefs.SetInt("Diamondfish",0);
			Destroy(InstanceDiamondfish.gameObject.GetComponent<BoxCollider>());
		}
		if(PlayerPrefs.HasKey("Twinhorses"))
		{
			InstanceTwinhorses.GetComponentInChildren<SpriteRenderer>().sprite = TwinhorsesOwndSprite;
			PlayerPrefs.SetInt("Twinhorses",0);
			Destroy(InstanceTwinhorses.gameObject.GetComponent<BoxCollider>());
		}
		if(PlayerPrefs.HasKey("Twincrabs"))
		{
			InstanceTwincrabs.GetComponentInChildren<SpriteRenderer>().sprite = TwinCrabsOwndSprite;
			PlayerPrefs.SetInt("Twincrabs",0);
			Destroy(InstanceTwincrabs.gameObject.GetComponent<BoxCollider>());
		}
		
		
		// Writes the rewritten keys to disk at once instead of waiting for PlayerPrefs to save
		// when the application quits.
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// ////////////////////// update function --- pease read through this to find valuable methods to use in future scrits ------------
	/// </summary>
	public virtual void Update()
	{
		// Acts only in the frame the primary button goes down; Unity by default also reports a
		// touch as mouse button 0.
		if (Input.GetMouseButtonDown(0))
		{
			// Builds a ray from the main camera through the clicked screen pixel.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition );
			// Physics.Raycast hits only 3D colliders, which is why tiles receive BoxColliders and
			// why removing a tile's collider stops it reacting to clicks.
			if (Physics.Raycast (ray, out hit)) 
			{
				// Plays a sound where the touch went down at the hit object.
				AudioSource.PlayClipAtPoint(buttonsSound, hit.transform.position);
				
				// The three navigation checks are separate ifs. The item checks below form a
				// single else-if chain, so one click runs at most one item branch.
				if (hit.transform.tag == "Backtomenubutton")
					LoadADthenMenu();
				
				
				// Leaves for the pet unlock scene straight away, without the banner check used for
				// the main menu.
				if (hit.transform.tag == "backButton")
					Application.LoadLevel("UnlockPetsScene");
				
				// Opens the pearl purchase scene.
				if (hit.transform.tag == "perlShop")
					Application.LoadLevel("buyPerlsScene");
				
				/////// headstart buy methods
				if (hit.transform.tag == "headstart" && !menuWindowOpen) 
				{
					// Headstart tile: the flag is set first, so clicks on other tiles are ignored
					// until buy or cancel clears it.
					menuWindowOpen = true;
					
					// Popups open at the screen centre and get z -3, the same depth as the More
					// button and in front of the z-0 tiles along z.
					var spawnPosition = new Vector3(0.5f, 0.5f);
					spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
					instanceprefabHeadstartButton = (Transform)Instantiate(prefabHeadstartButton, spawnPosition, Quaternion.identity);
					// The popup's buy button is then looked up by tag and skinned green when
					// TotalGems is at least 2, the Headstart price, and red otherwise.
					// FindGameObjectWithTag returns one active object with that tag, so only one
					// such button should exist at a time.
					instanceprefabHeadstartButton.position = instanceprefabHeadstartButton.position = new Vector3 (instanceprefabHeadstartButton.position.x , instanceprefabHeadstartButton.position.y, -3);
					
					// setting up buy button for this pet menu depending on player itemns
					if (PlayerPrefs.GetInt("TotalGems") >= 2)
						GameObject.FindGameObjectWithTag("headstartBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = greenBUYbutton;
					else 
						GameObject.FindGameObjectWithTag("headstartBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
				} 
				else
				if (hit.transform.tag == "headstartBuyButton" && PlayerPrefs.GetInt("TotalGems") < 2)
					AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
				else if (hit.transform.tag == "headstartBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 2)
				{
					// Reached only for a buy-button click with at least 2 gems, after buttonsSound
					// has already played for the same hit; a balance of 5 drops to 3.
					AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					// GetInt returns 0 for a missing TotalGems key, so a player with no stored
					// balance always takes the error branch above.
					PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt("TotalGems") - 2);
					
					InstanceHeadstart.GetComponentInChildren<SpriteRenderer>().sprite = HeadstartOwndSprite;
					// Headstart stores 1, matching the equality test in Start.
					PlayerPrefs.SetInt("Headstart", 1);
					// Destroy takes effect at the end of the frame; once the collider is gone the
					// tile cannot be hit, so it cannot reopen its popup.
					Destroy(InstanceHeadstart.gameObject.GetComponent<BoxCollider>());
					// Closing the popup and clearing the flag lets the next tile click open a
					// popup again.
					Destroy(instanceprefabHeadstartButton.gameObject);
					menuWindowOpen = false;
					
					// Saving right after the deduction keeps the balance and the ownership record
					// on disk together.
					PlayerPrefs.Save();
				} else if (hit.transform.tag == "headstartCancelButton")
				{
					// Cancel closes the popup without charging anything and clears the flag.
					menuWindowOpen = false;
					Destroy(instanceprefabHeadstartButton.gameObject);
					Debug.Log("CANCEL");
				}
				//////////// Eel buy methods
				else if (hit.transform.tag == "eal" && !menuWindowOpen) 
				{
					// The Eel costs 4 gems and has no prerequisite, so its popup has no available
					// or not-available header swap.
					menuWindowOpen = true;
					
					var spawnPosition = new Vector3(0.5f, 0.5f);
					spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
					InstanceprefabEelMenu = (Transform)Instantiate(prefabEelMenu, spawnPosition, Quaternion.identity);
					InstanceprefabEelMenu.position = InstanceprefabEelMenu.position = new Vector3 (InstanceprefabEelMenu.position.x , InstanceprefabEelMenu.position.y, -3);
					
					// setting up buy button for this pet menu depending on player itemns
					if (PlayerPrefs.GetInt("TotalGems") >= 4)
						GameObject.FindGameObjectWithTag("EelBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = greenBUYbutton;
					else 
						GameObject.FindGameObjectWithTag("EelBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
				} 
				else
				if (hit.transform.tag == "EelBuyButton" && PlayerPrefs.GetInt("TotalGems") < 4)
					AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
				else if (hit.transform.tag == "EelBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 4)
				{
					AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					// With exactly 4 gems the balance drops to 0.
					PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt("TotalGems") - 4);
					
					InstanceEel.GetComponentInChildren<SpriteRenderer>().sprite = ealOwndSprite;
					// Ownership is recorded by the key's existence, so the 0 written here still
					// reads as owned in Start.
					PlayerPrefs.SetInt("Eel",0);
					// PetCount is incremented only when the key already exists: a stored 3 becomes
					// 4, and an absent key stays absent.
					if (PlayerPrefs.HasKey("PetCount"))PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					Destroy(InstanceEel.gameObject.GetComponent<BoxCollider>());
					Destroy(InstanceprefabEelMenu.gameObject);
					menuWindowOpen = false;
					
					PlayerPrefs.Save();
				} else if (hit.transform.tag == "EelCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceprefabEelMenu.gameObject);
					Debug.Log("CANCEL");
				}
				///// Father fish buy methods
				else if (hit.transform.tag == "fatherfish" && !menuWindowOpen) 
				{
					// The father fish costs 7 gems and also needs the Motherfish key to exist.
					menuWindowOpen = true;
					
					var spawnPosition = new Vector3(0.5f, 0.5f);
					spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
					InstanceprefabFatherMenu = (Transform)Instantiate(prefabFatherMenu, spawnPosition, Quaternion.identity);
					InstanceprefabFatherMenu.position = InstanceprefabFatherMenu.position = new Vector3 (InstanceprefabFatherMenu.position.x , InstanceprefabFatherMenu.position.y, -3);
					
					// setting up buy button for this pet menu depending on player itemns
					if (PlayerPrefs.GetInt("TotalGems") >= 7 && PlayerPrefs.HasKey("Motherfish"))
					{
						// Three cases: the prerequisite plus 7 or more gems gives a green button
						// and an available header; the prerequisite with fewer gems gives red and
						// available; no prerequisite gives red and not available whatever the
						// balance, so 10 gems without Motherfish still shows red.
						GameObject.FindGameObjectWithTag("FatherfishBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = greenBUYbutton;
						GameObject.FindGameObjectWithTag("fatherfishbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = FatherAvailableSprite;
					} else if (PlayerPrefs.GetInt("TotalGems") < 7 && PlayerPrefs.HasKey("Motherfish")) 
					{
						GameObject.FindGameObjectWithTag("fatherfishbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = FatherAvailableSprite;
						GameObject.FindGameObjectWithTag("FatherfishBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
					} else 
					{
						GameObject.FindGameObjectWithTag("FatherfishBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
						GameObject.FindGameObjectWithTag("fatherfishbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = FatherNotavailableSprite;
					}
					
				} 
				else
				if (hit.transform.tag == "FatherfishBuyButton" && PlayerPrefs.GetInt("TotalGems") < 7)
					AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
				else if (hit.transform.tag == "FatherfishBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 7 && PlayerPrefs.HasKey("Motherfish"))
				{
					// The error branch above tests only the gems, so a short balance plays
					// errorBuy even without Motherfish. This branch needs both 7 or more gems and
					// Motherfish; with enough gems but no Motherfish, neither branch matches and
					// the click plays only the button sound.
					AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt("TotalGems") - 7);
					
					InstanceFatherfish.GetComponentInChildren<SpriteRenderer>().sprite = FatherOwndSprite;
					// The key Fatherfish must match the HasKey check in Start.
					PlayerPrefs.SetInt("Fatherfish",0);
					if (PlayerPrefs.HasKey("PetCount"))PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					Destroy(InstanceFatherfish.gameObject.GetComponent<BoxCollider>());
					Destroy(InstanceprefabFatherMenu.gameObject);
					menuWindowOpen = false;
					
					PlayerPrefs.Save();
				} else if (hit.transform.tag == "FatherfishCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceprefabFatherMenu.gameObject);
					Debug.Log("CANCEL");
				}
				//////////// Diamond fish buy methods
				else if (hit.transform.tag == "diamondfish" && !menuWindowOpen) 
				{
					// The diamond fish costs 3 gems and requires the Goldfish key.
					menuWindowOpen = true;
					
					var spawnPosition = new Vector3(0.5f, 0.5f);
					spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
					InstanceprefabDiamondfishMenu = (Transform)Instantiate(prefabDiamondfishMenu, spawnPosition, Quaternion.identity);
					InstanceprefabDiamondfishMenu.position = InstanceprefabDiamondfishMenu.position = new Vector3 (InstanceprefabDiamondfishMenu.position.x , InstanceprefabDiamondfishMenu.position.y, -3);
					
					// setting up buy button for this pet menu depending on player itemns
					if (PlayerPrefs.GetInt("TotalGems") >= 3 && PlayerPrefs.HasKey("Goldfish"))
					{
						GameObject.FindGameObjectWithTag("DiamondfishBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = greenBUYbutton;
						GameObject.FindGameObjectWithTag("diamondfishbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = DiamondfishAvailableSprite;
					} else if(PlayerPrefs.GetInt("TotalGems") < 3 && PlayerPrefs.HasKey("Goldfish")) 
					{
						GameObject.FindGameObjectWithTag("diamondfishbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = DiamondfishAvailableSprite;
						GameObject.FindGameObjectWithTag("DiamondfishBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
					} else 
					{
						GameObject.FindGameObjectWithTag("DiamondfishBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
						GameObject.FindGameObjectWithTag("diamondfishbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = DiamondfishNotavailableSprite;
					}
					
				} 
				else
				if (hit.transform.tag == "DiamondfishBuyButton" && PlayerPrefs.GetInt("TotalGems") < 3)
					AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
				else if (hit.transform.tag == "DiamondfishBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 3  && PlayerPrefs.HasKey("Goldfish"))
				{
					AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					// With exactly 3 gems and the Goldfish key, the balance drops to 0 and the
					// diamond fish is marked owned.
					PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt("TotalGems") - 3);
					
					InstanceDiamondfish.GetComponentInChildren<SpriteRenderer>().sprite = DiamondfishOwndSprite;
					PlayerPrefs.SetInt("Diamondfish",0);
					if (PlayerPrefs.HasKey("PetCount"))PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					Destroy(InstanceDiamondfish.gameObject.GetComponent<BoxCollider>());
					Destroy(InstanceprefabDiamondfishMenu.gameObject);
					menuWindowOpen = false;
					
					PlayerPrefs.Save();
				} else if (hit.transform.tag == "DiamondfishCancelBuyButton")
				{
					// The cancel tag here is DiamondfishCancelBuyButton rather than the
					// CancelButton form the other popups use, so the popup's cancel object must
					// carry exactly this tag.
					menuWindowOpen = false;
					Destroy(InstanceprefabDiamondfishMenu.gameObject);
					Debug.Log("CANCEL");
				}
				//// armor turtle
				
				else if (hit.transform.tag == "armorturtle" && !menuWindowOpen) 
				{
					// The armor turtle costs 6 gems and requires the Turtle key.
					menuWindowOpen = true;
					
					var spawnPosition = new Vector3(0.5f, 0.5f);
					spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
					InstanceprefabArmorturtleMenu = (Transform)Instantiate(prefabArmorturtleMenu, spawnPosition, Quaternion.identity);
					InstanceprefabArmorturtleMenu.position = InstanceprefabArmorturtleMenu.position = new Vector3 (InstanceprefabArmorturtleMenu.position.x , InstanceprefabArmorturtleMenu.position.y, -3);
					
					// setting up buy button for this pet menu depending on player itemns
					if (PlayerPrefs.GetInt("TotalGems") >= 6 && PlayerPrefs.HasKey("Turtle"))
					{
						GameObject.FindGameObjectWithTag("ArmorturtleBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = greenBUYbutton;
						GameObject.FindGameObjectWithTag("armorturtlebuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = ArmorturtleAvailableSprite;
					} else if (PlayerPrefs.GetInt("TotalGems") < 6 && PlayerPrefs.HasKey("Turtle")) 
					{
						GameObject.FindGameObjectWithTag("armorturtlebuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = ArmorturtleAvailableSprite;
						GameObject.FindGameObjectWithTag("ArmorturtleBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
					} else 
					{
						GameObject.FindGameObjectWithTag("ArmorturtleBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
						GameObject.FindGameObjectWithTag("armorturtlebuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = ArmorturtleNotavailableSprite;
					}
					
				} 
				else
				if (hit.transform.tag == "ArmorturtleBuyButton" && PlayerPrefs.GetInt("TotalGems") < 6)
					AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
				else if (hit.transform.tag == "ArmorturtleBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 6 && PlayerPrefs.HasKey("Turtle"))
				{
					AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					// Same pattern as the other prerequisite purchases: 6 gems are deducted only
					// when the Turtle key exists, so 8 gems become 2.
					PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt("TotalGems") - 6);
					
					InstanceArmorturtle.GetComponentInChildren<SpriteRenderer>().sprite = ArmorturtleOwndSprite;
					// ArmorTurtle, with a capital T, is the key Start checks.
					PlayerPrefs.SetInt("ArmorTurtle",0);
					if (PlayerPrefs.HasKey("PetCount"))PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					Destroy(InstanceArmorturtle.gameObject.GetComponent<BoxCollider>());
					Destroy(InstanceprefabArmorturtleMenu.gameObject);
					menuWindowOpen = false;
					
					PlayerPrefs.Save();
				}
				
				else if (hit.transform.tag == "ArmorturtleCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceprefabArmorturtleMenu.gameObject);
					Debug.Log("CANCEL");
				}
				//// twinhorses
				else if (hit.transform.tag == "twinhorses" && !menuWindowOpen) 
				{
					// The twin horses cost 4 gems and require the Seahorse key; their popup comes
					// from the TwinMenu prefab.
					menuWindowOpen = true;
					
					var spawnPosition = new Vector3(0.5f, 0.5f);
					spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
					InstanceprefabTwinMenu = (Transform)Instantiate(prefabTwinMenu, spawnPosition, Quaternion.identity);
					InstanceprefabTwinMenu.position = InstanceprefabTwinMenu.position = new Vector3 (InstanceprefabTwinMenu.position.x , InstanceprefabTwinMenu.position.y, -3);
					
					// setting up buy button for this pet menu depending on player itemns
					if (PlayerPrefs.GetInt("TotalGems") >= 4 && PlayerPrefs.HasKey("Seahorse"))
					{
						GameObject.FindGameObjectWithTag("TwinhorsesBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = greenBUYbutton;
						GameObject.FindGameObjectWithTag("twinhorsesbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = TwinhorsesAvailableSprite;
					} else if (PlayerPrefs.GetInt("TotalGems") < 4 && PlayerPrefs.HasKey("Seahorse")) 
					{
						GameObject.FindGameObjectWithTag("twinhorsesbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = TwinhorsesAvailableSprite;
						GameObject.FindGameObjectWithTag("TwinhorsesBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
					} else 
					{
						GameObject.FindGameObjectWithTag("TwinhorsesBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
						GameObject.FindGameObjectWithTag("twinhorsesbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = TwinhorsesNotavailableSprite;
					}
					
				} 
				else
				if (hit.transform.tag == "TwinhorsesBuyButton" && PlayerPrefs.GetInt("TotalGems") < 4)
					AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
				else if (hit.transform.tag == "TwinhorsesBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 4 && PlayerPrefs.HasKey("Seahorse"))
				{
					AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					// A balance of 9 drops to 5 on this purchase.
					PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt("TotalGems") - 4);
					
					InstanceTwinhorses.GetComponentInChildren<SpriteRenderer>().sprite = TwinhorsesOwndSprite;
					PlayerPrefs.SetInt("Twinhorses",0);
					if (PlayerPrefs.HasKey("PetCount"))PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					Destroy(InstanceTwinhorses.gameObject.GetComponent<BoxCollider>());
					Destroy(InstanceprefabTwinMenu.gameObject);
					menuWindowOpen = false;
					
					PlayerPrefs.Save();
				} else if (hit.transform.tag == "TwinhorsesCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceprefabTwinMenu.gameObject);
					Debug.Log("CANCEL");
				}
				//// handle twin crabs buy menu popup
				else if (hit.transform.tag == "twincrab" && !menuWindowOpen) 
				{
					// The twin crabs cost 3 gems and require the Crab key; their popup comes from
					// the TwinCMenu prefab, separate from the twin horses popup.
					menuWindowOpen = true;
					
					var spawnPosition = new Vector3(0.5f, 0.5f);
					spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
					InstanceprefabTwinCMenu = (Transform)Instantiate(prefabTwinCMenu, spawnPosition, Quaternion.identity);
					InstanceprefabTwinCMenu.position = InstanceprefabTwinCMenu.position = new Vector3 (InstanceprefabTwinCMenu.position.x , InstanceprefabTwinCMenu.position.y, -3);
					
					// setting up buy button for this pet menu depending on player itemns
					if (PlayerPrefs.GetInt("TotalGems") >= 3 && PlayerPrefs.HasKey("Crab"))
					{
						GameObject.FindGameObjectWithTag("twincrabBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = greenBUYbutton;
						GameObject.FindGameObjectWithTag("twincrabbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = TwinCrabsAvailableSprite;
					} else if (PlayerPrefs.GetInt("TotalGems") < 3 && PlayerPrefs.HasKey("Crab")) 
					{
						GameObject.FindGameObjectWithTag("twincrabBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
						GameObject.FindGameObjectWithTag("twincrabbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = TwinCrabsAvailableSprite;
					} else 
					{
						GameObject.FindGameObjectWithTag("twincrabBuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
						GameObject.FindGameObjectWithTag("twincrabbuymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = TwinCrabsNotavailableSprite;
					}
					
				} 
				else
				if (hit.transform.tag == "twincrabBuyButton" && PlayerPrefs.GetInt("TotalGems") < 3)
					AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
				else if (hit.transform.tag == "twincrabBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 3 && PlayerPrefs.HasKey("Crab"))
				{
					AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt("TotalGems") - 3);
					
					InstanceTwincrabs.GetComponentInChildren<SpriteRenderer>().sprite = TwinCrabsOwndSprite;
					PlayerPrefs.SetInt("Twincrabs",0);
					if (PlayerPrefs.HasKey("PetCount"))PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					Destroy(InstanceTwincrabs.gameObject.GetComponent<BoxCollider>());
					Destroy(InstanceprefabTwinCMenu.gameObject);
					menuWindowOpen = false;
					
					PlayerPrefs.Save();
				} else if (hit.transform.tag == "twincrabCancelButton")
				{
					// Twin crab cancel closes the popup and clears the flag without the debug log
					// the other cancel branches write.
					menuWindowOpen = false;
					Destroy(InstanceprefabTwinCMenu.gameObject);
				}
				
				//// handle boat 2 buy menu popup
				else if (hit.transform.tag == "boat2" && !menuWindowOpen) 
				{
					// Boat level 2 costs 3 gems and requires the Boat key.
					menuWindowOpen = true;
					
					var spawnPosition = new Vector3(0.5f, 0.5f);
					spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
					InstanceprefabBoatlvl2menu = (Transform)Instantiate(prefabBoatlvl2menu, spawnPosition, Quaternion.identity);
					InstanceprefabBoatlvl2menu.position = InstanceprefabBoatlvl2menu.position = new Vector3 (InstanceprefabBoatlvl2menu.position.x , InstanceprefabBoatlvl2menu.position.y, -3);
					
					// setting up buy button for this pet menu depending on player itemns
					if (PlayerPrefs.GetInt("TotalGems") >= 3 && PlayerPrefs.HasKey("Boat"))
					{
						GameObject.FindGameObjectWithTag("Boat2BuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = greenBUYbutton;
						GameObject.FindGameObjectWithTag("boat2buymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = Boatlvl2AvailableSprite;
					} else if (PlayerPrefs.GetInt("TotalGems") < 3 && PlayerPrefs.HasKey("Boat")) 
					{
						GameObject.FindGameObjectWithTag("boat2buymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = Boatlvl2AvailableSprite;
						GameObject.FindGameObjectWithTag("Boat2BuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
					} else 
					{
						GameObject.FindGameObjectWithTag("Boat2BuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
						GameObject.FindGameObjectWithTag("boat2buymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = Boatlvl2sNotavailableSprite;
					}
				} 
				else
				if (hit.transform.tag == "Boat2BuyButton" && PlayerPrefs.GetInt("TotalGems") < 3)
					AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
				else if (hit.transform.tag == "Boat2BuyButton" && PlayerPrefs.GetInt("TotalGems") >= 3  && PlayerPrefs.HasKey("Boat"))
				{
					AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt("TotalGems") - 3);
					
					InstanceBoatlvl2.GetComponentInChildren<SpriteRenderer>().sprite = Boatlvl2OwndSprite;
					// Writing BoatLvl2 makes the boat level 3 popup show as available the next
					// time it opens, because that popup checks this key at open time.
					PlayerPrefs.SetInt("BoatLvl2",0);
					if (PlayerPrefs.HasKey("PetCount"))PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					Destroy(InstanceBoatlvl2.gameObject.GetComponent<BoxCollider>());
					Destroy(InstanceprefabBoatlvl2menu.gameObject);
					menuWindowOpen = false;
					
					PlayerPrefs.Save();
				} else if (hit.transform.tag == "Boat2CancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceprefabBoatlvl2menu.gameObject);
					Debug.Log("CANCEL");
				}
				else if (hit.transform.tag == "boat3" && !menuWindowOpen) 
				{
					// Boat level 3 costs 3 gems and requires the BoatLvl2 key, which the boat
					// level 2 purchase above creates.
					menuWindowOpen = true;
					
					var spawnPosition = new Vector3(0.5f, 0.5f);
					spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
					InstanceprefabBoatlvl3menu = (Transform)Instantiate(prefabBoatlvl3menu, spawnPosition, Quaternion.identity);
					InstanceprefabBoatlvl3menu.position = InstanceprefabBoatlvl3menu.position = new Vector3 (InstanceprefabBoatlvl3menu.position.x , InstanceprefabBoatlvl3menu.position.y, -3);
					
					// setting up buy button for this pet menu depending on player itemns
					if (PlayerPrefs.GetInt("TotalGems") >= 3 && PlayerPrefs.HasKey("BoatLvl2"))
					{
						GameObject.FindGameObjectWithTag("Boat3BuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = greenBUYbutton;
						GameObject.FindGameObjectWithTag("boat3buymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = Boatlvl3AvailableSprite;
					} else if (PlayerPrefs.GetInt("TotalGems") < 3 && PlayerPrefs.HasKey("BoatLvl2")) 
					{
						GameObject.FindGameObjectWithTag("boat3buymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = Boatlvl3AvailableSprite;
						GameObject.FindGameObjectWithTag("Boat3BuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
					} else 
					{
						GameObject.FindGameObjectWithTag("Boat3BuyButton").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
						GameObject.FindGameObjectWithTag("boat3buymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = Boatlvl3sNotavailableSprite;
					}
				} 
				else
				if (hit.transform.tag == "Boat3BuyButton" && PlayerPrefs.GetInt("TotalGems") < 3)
					AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
				else if (hit.transform.tag == "Boat3BuyButton" && PlayerPrefs.GetInt("TotalGems") >= 3  && PlayerPrefs.HasKey("BoatLvl2"))
				{
					AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					// A balance of 3 drops to 0 on this purchase.
					PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt("TotalGems") - 3);
					
					InstanceBoatlvl3.GetComponentInChildren<SpriteRenderer>().sprite = Boatlvl3OwndSprite;
					PlayerPrefs.SetInt("BoatLvl3",0);
					if (PlayerPrefs.HasKey("PetCount"))PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					Destroy(InstanceBoatlvl3.gameObject.GetComponent<BoxCollider>());
					Destroy(InstanceprefabBoatlvl3menu.gameObject);
					menuWindowOpen = false;
					
					PlayerPrefs.Save();
				} else if (hit.transform.tag == "Boat3CancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceprefabBoatlvl3menu.gameObject);
					Debug.Log("CANCEL");
				}
				else if (hit.transform.tag == "Upgradefoodbutton2" && !menuWindowOpen) 
				{
					// The food upgrade tile uses the tag Upgradefoodbutton2, costs 3 gems and
					// requires the Foodlvl2 key.
					menuWindowOpen = true;
					
					var spawnPosition = new Vector3(0.5f, 0.5f);
					spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
					InstanceprefabFoodlvl3menu = (Transform)Instantiate(prefabFoodlvl3menu, spawnPosition, Quaternion.identity);
					InstanceprefabFoodlvl3menu.position = InstanceprefabFoodlvl3menu.position = new Vector3 (InstanceprefabFoodlvl3menu.position.x , InstanceprefabFoodlvl3menu.position.y, -3);
					
					// setting up buy button for this pet menu depending on player itemns
					if (PlayerPrefs.GetInt("TotalGems") >= 3 && PlayerPrefs.HasKey("Foodlvl2"))
					{
						GameObject.FindGameObjectWithTag("FoodupgBuyButton2").transform.GetComponentInChildren<SpriteRenderer>().sprite = greenBUYbutton;
						GameObject.FindGameObjectWithTag("foodlvl3buymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = Foodlvl3AvailableSprite;
					} else if (PlayerPrefs.GetInt("TotalGems") < 3 && PlayerPrefs.HasKey("Foodlvl2")) 
					{
						GameObject.FindGameObjectWithTag("FoodupgBuyButton2").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
						GameObject.FindGameObjectWithTag("foodlvl3buymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = Foodlvl3AvailableSprite;
					} else 
					{
						GameObject.FindGameObjectWithTag("FoodupgBuyButton2").transform.GetComponentInChildren<SpriteRenderer>().sprite = redBUYbutton;
						GameObject.FindGameObjectWithTag("foodlvl3buymenu").transform.GetComponentInChildren<SpriteRenderer>().sprite = Foodlvl3NotavailableSprite;
					}
				} 
				else
				if (hit.transform.tag == "FoodupgBuyButton2" && PlayerPrefs.GetInt("TotalGems") < 3)
					AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
				else if (hit.transform.tag == "FoodupgBuyButton2" && PlayerPrefs.GetInt("TotalGems") >= 3 && PlayerPrefs.HasKey("Foodlvl2"))
				{
					AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					// Unlike the pet purchases, this upgrade and Headstart leave PetCount
					// unchanged.
					PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt("TotalGems") - 3);
					
					InstanceFoodlvl3.GetComponentInChildren<SpriteRenderer>().sprite = Foodlvl3OwndSprite;
					// Foodlvl3 is recorded by the key's existence, matching the HasKey test in
					// Start.
					PlayerPrefs.SetInt("Foodlvl3",0);
					Destroy(InstanceFoodlvl3.gameObject.GetComponent<BoxCollider>());
					Destroy(InstanceprefabFoodlvl3menu.gameObject);
					menuWindowOpen = false;
					
					PlayerPrefs.Save();
				} else if (hit.transform.tag == "FoodupgCancelButton2")
				{
					// Food upgrade cancel closes the popup and clears the flag.
					menuWindowOpen = false;
					Destroy(InstanceprefabFoodlvl3menu.gameObject);
					Debug.Log("CANCEL");
				}
			}
		}
	}
	
	/// <summary>
	/// Places ten tiles in two rows of five, starting at the Inspector's currentButtonPositionX/Y
	/// and stepping right by addValueX. For example, with a start of (0.16, 0.6), addValueX 0.17
	/// and addValueY 0.3, row one sits at x 0.16, 0.33, 0.50, 0.67, 0.84 and y 0.6, and row two at
	/// the same x values and y 0.3. Because the position fields are changed in place, a second call
	/// would continue from the last tile.
	/// </summary>
	public virtual void SetUpPetMenu()
	{
		// pet buying objects spawn and initialaisations
		var spawnPosition = new Vector3(currentButtonPositionX, currentButtonPositionY);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		InstanceEel = (Transform)Instantiate(Eel, spawnPosition, Quaternion.identity);
		// The Eel tile alone is placed at z -3; every other tile is placed at z 0.
		InstanceEel.position = InstanceEel.position = new Vector3 (InstanceEel.position.x , InstanceEel.position.y, -3);
		// Advance one column to the right before the next tile.
		currentButtonPositionX+= addValueX;
		spawnPosition = new Vector3(currentButtonPositionX, currentButtonPositionY);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		InstanceFatherfish = (Transform)Instantiate(Fatherfish, spawnPosition, Quaternion.identity);
		InstanceFatherfish.position = InstanceFatherfish.position = new Vector3 (InstanceFatherfish.position.x , InstanceFatherfish.position.y, 0);
		currentButtonPositionX+= addValueX;
		spawnPosition = new Vector3(currentButtonPositionX, currentButtonPositionY);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		InstanceDiamondfish = (Transform)Instantiate(Diamondfish, spawnPosition, Quaternion.identity);
		InstanceDiamondfish.position = InstanceDiamondfish.position = new Vector3 (InstanceDiamondfish.position.x , InstanceDiamondfish.position.y, 0);
		currentButtonPositionX+= addValueX;
		spawnPosition = new Vector3(currentButtonPositionX, currentButtonPositionY);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		InstanceArmorturtle = (Transform)Instantiate(Armorturtle, spawnPosition, Quaternion.identity);
		InstanceArmorturtle.position = InstanceArmorturtle.position = new Vector3 (InstanceArmorturtle.position.x , InstanceArmorturtle.position.y, 0);
		currentButtonPositionX+= addValueX;
		spawnPosition = new Vector3(currentButtonPositionX, currentButtonPositionY);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		InstanceTwinhorses = (Transform)Instantiate(Twinhorses, spawnPosition, Quaternion.identity);
		InstanceTwinhorses.position = InstanceTwinhorses.position = new Vector3 (InstanceTwinhorses.position.x , InstanceTwinhorses.position.y, 0);
		
		// 2nd row of pets to buy
		currentButtonPositionX = 0.16f;
		currentButtonPositionY -= addValueY;
		spawnPosition = new Vector3(currentButtonPositionX, currentButtonPositionY);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		InstanceBoatlvl2 = (Transform)Instantiate(Boatlvl2, spawnPosition, Quaternion.identity);
		InstanceBoatlvl2.position = InstanceBoatlvl2.position = new Vector3 (InstanceBoatlvl2.position.x , InstanceBoatlvl2.position.y, 0);
		currentButtonPositionX+= addValueX;
		spawnPosition = new Vector3(currentButtonPositionX, currentButtonPositionY);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		// The food upgrade tile is second in row two, between the two boat levels.
		InstanceFoodlvl3 = (Transform)Instantiate(Foodlvl3, spawnPosition, Quaternion.identity);
		InstanceFoodlvl3.position = InstanceFoodlvl3.position = new Vector3 (InstanceFoodlvl3.position.x , InstanceFoodlvl3.position.y, 0);
		currentButtonPositionX+= addValueX;
		spawnPosition = new Vector3(currentButtonPositionX, currentButtonPositionY);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		InstanceBoatlvl3 = (Transform)Instantiate(Boatlvl3, spawnPosition, Quaternion.identity);
		InstanceBoatlvl3.position = InstanceBoatlvl3.position = new Vector3 (InstanceBoatlvl3.position.x , InstanceBoatlvl3.position.y, 0);
		currentButtonPositionX+= addValueX;
		spawnPosition = new Vector3(currentButtonPositionX, currentButtonPositionY);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		// Headstart sits fourth in row two, and the twin crabs last.
		InstanceHeadstart = (Transform)Instantiate(Headstart, spawnPosition, Quaternion.identity);
		InstanceHeadstart.position = InstanceHeadstart.position = new Vector3 (InstanceHeadstart.position.x , InstanceHeadstart.position.y, 0);
		currentButtonPositionX+= addValueX;
		spawnPosition = new Vector3(currentButtonPositionX, currentButtonPositionY);
		spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
		InstanceTwincrabs = (Transform)Instantiate(Twincrabs, spawnPosition, Quaternion.identity);
		InstanceTwincrabs.position = InstanceTwincrabs.position = new Vector3 (InstanceTwincrabs.position.x , InstanceTwincrabs.position.y, 0);
		
		// Colliders are added after all tiles exist so that each one can be hit by the Update
		// raycast; Start then removes them from owned tiles, which must happen after this point.
		InstanceFoodlvl3.gameObject.AddComponent(typeof(BoxCollider));
		InstanceEel.gameObject.AddComponent(typeof(BoxCollider));
		InstanceBoatlvl2.gameObject.AddComponent(typeof(BoxCollider));
		InstanceBoatlvl3.gameObject.AddComponent(typeof(BoxCollider));
		InstanceFatherfish.gameObject.AddComponent(typeof(BoxCollider));
		InstanceDiamondfish.gameObject.AddComponent(typeof(BoxCollider));
		InstanceArmorturtle.gameObject.AddComponent(typeof(BoxCollider));
		InstanceTwinhorses.gameObject.AddComponent(typeof(BoxCollider));
		InstanceTwincrabs.gameObject.AddComponent(typeof(BoxCollider));
		InstanceHeadstart.gameObject.AddComponent(typeof(BoxCollider));
	}
	
	/// <summary>
	/// loads up menu scene but checks if we should be showing a banner first - (first time starting or not paying for my app) . 
	/// </summary>
	public virtual void LoadADthenMenu()
	{
		// The quit banner is created only when the fishtankpro key is absent from PlayerPrefs.
		if(!PlayerPrefs.HasKey("fishtankpro"))
		{
			// Banner adverts code - Instantiate Quit banner
			var spawnPosition = new Vector3(0.5f, 0.5f);
			// The banner is placed at the screen centre with the z that ViewportToWorldPoint
			// gives, with no z override afterwards.
			spawnPosition = Camera.main.ViewportToWorldPoint(spawnPosition);
			// After the banner is instantiated from the InstancequitADBanner field, the MainMenu
			// load is requested in the same call, whichever branch ran.
			Instantiate(InstancequitADBanner, spawnPosition, Quaternion.identity);
		}
		// load main menu
		Application.LoadLevel("MainMenu");
	}
}
