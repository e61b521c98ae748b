using System;
using UnityEngine;

/// <summary>
/// One component runs the whole shop screen. Ownership is stored only as the presence of a
/// PlayerPrefs key per item, and "TotalGems" holds the pearl balance.
/// </summary>
[System.Serializable]
public class ShopMenu : MonoBehaviour
{
	public AudioClip buttonsSound;
	public AudioClip buyPetSound;
	public AudioClip errorBuy;
	
	//The Background
	public Transform prefabBG;
	/// <summary>
	/// Every Instance* field refers to a live scene object created at runtime. The matching prefab
	/// field is only the template it was cloned from.
	/// </summary>
	public Transform instanceBG;
	
	//The Ads Button
	public GameObject InstancequitADBanner;
	
	//The Info Panel
	public Transform infoPanel;
	//The Instance;
	public Transform InstanceinfoPanel;
	
	//Owned Graphics for the pets
	public Sprite turtleOwndSprite;
	public Sprite goldfishOwndSprite;
	public Sprite boatOwndSprite;
	public Sprite crabOwndSprite;
	public Sprite jellyfishOwndSprite;
	public Sprite motherFishOwndSprite;
	public Sprite seahorseOwndSprite;
	public Sprite noobfishKingOwndSprite;
	public Sprite angelfishOwndSprite;
	public Sprite pirayaOwndSprite;
	public Sprite foodlvl2OwndSprite;
	public Sprite weplvl2OwndSprite;
	
	public Sprite greenBUYbutton;
	public Sprite redBUYbutton;
	/// <summary>
	/// Stays true while a purchase dialog is open. Every tap on a grid item is ignored until that
	/// dialog's buy or cancel button clears it, so only one dialog can exist at a time.
	/// </summary>
	public bool menuWindowOpen = false;
	
	//The Instatiable Boat menu
	public Transform prefabBoatMenu;
	public Transform InstanceprefabBoatMenu;
	
	//The Instatiable Mother menu
	public Transform prefabMotherMenu;
	public Transform InstanceprefabMotherMenu;
	
	//The Instatiable turtle menu
	public Transform prefabTurtleMenu;
	public Transform InstanceprefabTurtleMenu;
	
	//The Instatiable FoodUpg menu
	public Transform prefabFoodLvL2Menu;
	public Transform InstanceprefabFoodLvL2Menu;
	
	//The Instatiable WepUpg menu
	public Transform prefabWepLvL2Menu;
	public Transform InstanceprefabWepLvL2Menu;
	
	
	//The Instatiable goldfish menu
	public Transform prefabGoldfishMenu;
	public Transform InstanceprefabGoldfishMenu;
	
	//The Instatiable angelfish menu
	public Transform prefabAngelfishMenu;
	public Transform InstanceprefabAngelfishMenu;
	
	//The Instatiable seahorse
	public Transform prefabSeahorseMenu;
	public Transform InstanceprefabSeahorseMenu;
	
	//The Instatiable crab
	public Transform prefabCrabMenu;
	public Transform InstanceprefabCrabMenu;
	
	//The Instatiable piraya
	public Transform prefabPirayaMenu;
	public Transform InstanceprefabPirayaMenu;
	
	//The Menu Button
	public Transform prefabMenuButton;
	public Transform instancePrefabMenuButton;
	
	//The More Button
	public Transform prefabMoreButton;
	public Transform instanceprefabMoreButton;

	//The default pets
	public Transform boat;
	public Transform Instanceboat;
	
	public Transform turtle;
	public Transform InstanceTurtle;
	
	public Transform goldfish;
	public Transform InstanceGoldfish;
	
	public Transform motherFish;
	public Transform InstanceMotherFish;
	

	
	public Transform seahorse;
	public Transform InstanceSeahorse;
	
	public Transform angelfish;
	public Transform InstanceAngelfish;
	
	public Transform piraya;
	public Transform InstancePiraya;

	public Transform crab;
	public Transform InstanceCrab;
	
	
	public Transform foodlvl2;
	public Transform Instancefoodlvl2;
	
	public Transform weplvl2;
	public Transform Instanceweplvl2;
	
	/// <summary>
	/// The layout fields below are read and overwritten by SetUpPetMenu. The inspector values are
	/// only the position of the first grid cell.
	/// </summary>
	public int currentLevel;
	int totalPetsAllowed;
	int numberOfPetsChosen;
	
	/// <summary>
	/// These are steps in viewport units (0 to 1), not world units. Each is converted through
	/// Camera.main after it is added.
	/// </summary>
	public float addValueX;
	public float addValueY;
	public float currentButtonPositionX;
	public float currentButtonPositionY;

	public Transform prefabPerlCount;
	public Transform instancePerlCount;
	
	//The Ray
	Ray ray;
	
	//The Hit of the ray
	RaycastHit hit;
	
	//Start function called only once
	public virtual void  Start ()
	{
		// Start runs once on scene load and builds the screen. It places the background and
		// buttons, shows the first-visit info panel, lays out the grid, and then marks owned
		// items.
		menuWindowOpen = false;
	
		//Create the Cool Background
		//The Position of the BG is the center
		Vector3 backGroundPosition = new Vector3(0.5f,0.5f);
		
		//Getting the world position
		backGroundPosition = Camera.main.ViewportToWorldPoint(backGroundPosition);
		
		// Viewport (0.5, 0.5) is the centre of the screen. The Z values used in Start set the draw
		// order: 10 for the background, 0 for grid items and the pearl count, -3 for buttons and
		// dialogs, and -6 for the info panel, so it covers everything.
		instanceBG = (Transform)Instantiate(prefabBG,backGroundPosition, Quaternion.identity);
		
		
		//Changing the Z position 
	 	instanceBG.position = new Vector3(instanceBG.position.x,instanceBG.position.y,10);
		
		//Buttons 
		
		//The Center
		Vector3 Buttonpos3 = new Vector3(0.1f,0.1f);
		Buttonpos3 = Camera.main.ViewportToWorldPoint(Buttonpos3);
		instancePrefabMenuButton = (Transform)Instantiate(prefabMenuButton,Buttonpos3, Quaternion.identity);
		
		 //Changing the Z position 
	 	instancePrefabMenuButton.position = new Vector3(instancePrefabMenuButton.position.x,instancePrefabMenuButton.position.y,-3);
		
		
		//The right
		Buttonpos3 = new Vector3(0.9f,0.1f);
		Buttonpos3 = Camera.main.ViewportToWorldPoint(Buttonpos3);
		instanceprefabMoreButton = (Transform)Instantiate(prefabMoreButton,Buttonpos3, Quaternion.identity);
		
		 //Changing the Z position 
	 	instanceprefabMoreButton.position = new Vector3(instanceprefabMoreButton.position.x,instanceprefabMoreButton.position.y,-3);
	
		//Perl Count
		Buttonpos3 = new Vector3(0.78f,0.92f);
		Buttonpos3 = Camera.main.ViewportToWorldPoint(Buttonpos3);
		instancePerlCount = (Transform)Instantiate(prefabPerlCount, Buttonpos3, Quaternion.identity);
		
		//Changing the Z position 
	 	instancePerlCount.position = new Vector3(instancePerlCount.position.x,instancePerlCount.position.y,0);
		
		//Create the instruction panel, if the player has played for the first time he sees the info panel clearly
		if(!PlayerPrefs.HasKey("InfoPanelShop"))
		{
			// Only the key's presence is used as the "seen" flag, and its stored value is never
			// read. The panel therefore appears on the first visit and never again after
			// PlayerPrefs.Save.
			PlayerPrefs.SetString("InfoPanelShop",string.Empty);
		//Screen position of our ui
		Buttonpos3 = new Vector3(0.5f,0.5f);
		Buttonpos3 = Camera.main.ViewportToWorldPoint(Buttonpos3);
		InstanceinfoPanel = (Transform)Instantiate(infoPanel,Buttonpos3, Quaternion.identity);
		
		//Changing the Z position 
	 	InstanceinfoPanel.position = new Vector3(InstanceinfoPanel.position.x,InstanceinfoPanel.position.y,-6);
	
	
		}
		
	
		
		
		// This must run before the ownership checks below. Those checks dereference the grid
		// instances and remove the colliders that SetUpPetMenu adds.
		SetUpPetMenu();
		
		// A key that exists means the item is owned, whatever number it holds. Writing 0 keeps the
		// key present, so the item stays owned. Deleting the key would make it buyable again.
		if(PlayerPrefs.HasKey("Boat"))
		{
			((SpriteRenderer)Instanceboat.GetComponentInChildren(typeof(SpriteRenderer))).sprite = boatOwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Boat",0);
		
		// Removing the collider stops raycasts from hitting this cell. An owned item can then no
		// longer open its purchase dialog.
		Destroy(Instanceboat.gameObject.GetComponent(typeof(BoxCollider)));
		}
		
		
		
		if(PlayerPrefs.HasKey("Turtle"))
		{
			((SpriteRenderer)InstanceTurtle.GetComponentInChildren(typeof(SpriteRenderer))).sprite = turtleOwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Turtle",0);
		
		Destroy(InstanceTurtle.gameObject.GetComponent(typeof(BoxCollider)));
		}
		
		
		
		// The same pattern repeats for each item: the owned sprite, the key kept, and the collider
		// removed. Key names are case-sensitive and must match the ones written in Update.
		if(PlayerPrefs.HasKey("Seahorse"))
		{
			PlayerPrefs.SetInt("Seahorse",0);
			((SpriteRenderer)InstanceSeahorse.GetComponentInChildren(typeof(SpriteRenderer))).sprite = seahorseOwndSprite;
		
			Destroy(InstanceSeahorse.gameObject.GetComponent(typeof(BoxCollider)));
		}
		
		if(PlayerPrefs.HasKey("Motherfish"))
		{
			PlayerPrefs.SetInt("Motherfish",0);
			((SpriteRenderer)InstanceMotherFish.GetComponentInChildren(typeof(SpriteRenderer))).sprite = motherFishOwndSprite;
		
			Destroy(InstanceMotherFish.gameObject.GetComponent(typeof(BoxCollider)));
		}
		
		if(PlayerPrefs.HasKey("Goldfish"))
		{
			//ints are reset to zero because we dont need them anymore
			PlayerPrefs.SetInt("Goldfish",0);
			((SpriteRenderer)InstanceGoldfish.GetComponentInChildren(typeof(SpriteRenderer))).sprite = goldfishOwndSprite;
		
			Destroy(InstanceGoldfish.gameObject.GetComponent(typeof(BoxCollider)));
		}
		
		if(PlayerPrefs.HasKey("Angelfish"))
		{
			//ints are reset to zero because we dont need them anymore
			PlayerPrefs.SetInt("Angelfish",0);
			((SpriteRenderer)InstanceAngelfish.GetComponentInChildren(typeof(SpriteRenderer))).sprite = angelfishOwndSprite;
		
			Destroy(InstanceAngelfish.gameObject.GetComponent(typeof(BoxCollider)));
		}
		
		if(PlayerPrefs.HasKey("Piraya"))
		{
			//ints are reset to zero because we dont need them anymore
			PlayerPrefs.SetInt("Piraya",0);
			((SpriteRenderer)InstancePiraya.GetComponentInChildren(typeof(SpriteRenderer))).sprite = pirayaOwndSprite;
		
			Destroy(InstancePiraya.gameObject.GetComponent(typeof(BoxCollider)));
		}
		
		if(PlayerPrefs.HasKey("Crab"))
		{
			//ints are reset to zero because we dont need them anymore
			PlayerPrefs.SetInt("Crab",0);
			((SpriteRenderer)InstanceCrab.GetComponentInChildren(typeof(SpriteRenderer))).sprite = crabOwndSprite;
		
			Destroy(InstanceCrab.gameObject.GetComponent(typeof(BoxCollider)));
		}
		
		
		if(PlayerPrefs.HasKey("Foodlvl2"))
		{
			//ints are reset to zero because we dont need them anymore
			PlayerPrefs.SetInt("Foodlvl2",0);
			((SpriteRenderer)Instancefoodlvl2.GetComponentInChildren(typeof(SpriteRenderer))).sprite = foodlvl2OwndSprite;
		
			Destroy(Instancefoodlvl2.gameObject.GetComponent(typeof(BoxCollider)));
		}
		
		if(PlayerPrefs.HasKey("Weplvl2"))
		{
			//ints are reset to zero because we dont need them anymore
			PlayerPrefs.SetInt("Weplvl2",0);
			((SpriteRenderer)Instanceweplvl2.GetComponentInChildren(typeof(SpriteRenderer))).sprite = weplvl2OwndSprite;
		
			Destroy(Instanceweplvl2.gameObject.GetComponent(typeof(BoxCollider)));
		}
		
		
		
		// Writes the first-visit flag and the rewritten ownership keys to disk in a single call.
		PlayerPrefs.Save();
	}
	
	
	
	
	//Update functionCalled several times per seconds
	public virtual void  Update ()
	{
 
		
			//This is where we are going to create all of our different menu's for all the different pets, This can be a bit trick, we gotta do it wisely
		if (Input.GetMouseButtonDown(0))
		{
			
		   // Taps are detected by a 3D physics raycast. Only objects with a 3D collider respond,
		   // which is why the grid items get a BoxCollider.
		   ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// When the ray hits nothing, the whole frame's input is ignored, including the button
			// sound.
			if (Physics.Raycast(ray, out hit)) 
			{
				//Play the silly button sound
				AudioSource.PlayClipAtPoint(buttonsSound, hit.transform.position);
				
				// The navigation checks form their own if/else chain, separate from the Okbutton
				// test below. A tap on a navigation button therefore also passes through the item
				// checks, but no item tag matches it.
				if(hit.transform.tag == "Backtomenubutton" )
				{
					//Before we go back we have to load our AD
					LoadADthenMenu();
				}
				
				else if(hit.transform.tag == "moreButton" )
				{
				// Application.LoadLevel changes scene, and unsaved PlayerPrefs changes persist in
				// memory only until they are saved.
				Application.LoadLevel("UnlockPetsScene2");	
				}
				
				else if(hit.transform.tag == "perlShop" )
				{
				Application.LoadLevel("buyPerlsScene");	
				}
				
			
				// The pet and upgrade checks sit in this test's else branch. They run for every
				// tag except "Okbutton".
				if(hit.transform.tag == "Okbutton" )
				{
					
					// This only runs when InstanceinfoPanel exists. Start creates it only on the
					// first visit, and a hit on its tag implies the panel is in the scene.
					Destroy(InstanceinfoPanel.gameObject);	
				}
		
	else{
				
	
		// The !menuWindowOpen check stops a second dialog from stacking over an open one. Taps on
		// other grid items are swallowed until buy or cancel is pressed.
		if(hit.transform.tag == "turtle" && !menuWindowOpen)
			{
			
			// The flag is set before instantiating so that later branches in this same frame also
			// see the dialog as open.
			menuWindowOpen = true;
			
					//Create a menu that will let you choose if you want to buy the pet - 5 perls
		//Screen position of our ui
		Vector3 position = new Vector3(0.5f,0.5f);
		//Getting the world position
		position = Camera.main.ViewportToWorldPoint(position);
		// The dialog prefab must contain exactly one object tagged "TurtleBuyButton".
		// FindGameObjectWithTag below looks it up right after instantiation.
		InstanceprefabTurtleMenu = (Transform)Instantiate(prefabTurtleMenu,position, Quaternion.identity);
	
	
		 //Changing the Z position 
	 	InstanceprefabTurtleMenu.position = new Vector3(InstanceprefabTurtleMenu.position.x,InstanceprefabTurtleMenu.position.y,-3);

			
			// The colour is chosen only once, when the dialog opens. Whether the buy actually
			// succeeds is checked again against "TotalGems" at tap time. With 4 pearls the button
			// shows red, and a tap on it only plays the error sound.
			if(PlayerPrefs.GetInt("TotalGems") >= 5)
					{
					((SpriteRenderer)GameObject.FindGameObjectWithTag("TurtleBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenBUYbutton;
					}
			
					else
					{
						((SpriteRenderer)GameObject.FindGameObjectWithTag("TurtleBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = redBUYbutton;
					}
			}
			
			else if(hit.transform.tag == "TurtleBuyButton" && PlayerPrefs.GetInt("TotalGems") < 5)
			{
				// The branch order matters. The under-funded case is tested first, so a buy tap
				// never spends more pearls than are held.
				AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
			}
			
			else if (hit.transform.tag == "TurtleBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 5)
			{
				// The cost is deducted from the stored balance before ownership is recorded. For
				// example, 7 pearls become 2 after buying the turtle for 5.
				PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 5);
				
				//If we dont destroy this furthermore we wont be able to make the pet come back to the shop!!
	
		((SpriteRenderer)InstanceTurtle.GetComponentInChildren(typeof(SpriteRenderer))).sprite = turtleOwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Turtle",0);
				//Play the buying sound
				AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
				
				//KEEP TRACK OF THE NUMBER OF PETS
					if(PlayerPrefs.HasKey("PetCount"))
					{
						// Only an existing "PetCount" key is incremented. If the key has never
						// been created elsewhere, no count is started here.
						PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					}
				
			
	
		// Taking the collider off the grid cell matches what Start does for owned items. The item
		// cannot be tapped again in this session.
		Destroy(InstanceTurtle.gameObject.GetComponent(typeof(BoxCollider)));
		
				//Destroy me out of your memory
				Destroy(InstanceprefabTurtleMenu.gameObject);
				// Clearing the flag after the dialog is destroyed lets the next grid tap open a
				// new dialog.
				menuWindowOpen = false;
				
				
					// Pearls, ownership and count are saved together, so quitting after this point
					// keeps the purchase.
					PlayerPrefs.Save();
			}
			
			
			else if(hit.transform.tag == "TurtleCancelButton")
			{
				// Cancel closes the dialog without touching pearls or ownership.
				menuWindowOpen = false;
				Destroy(InstanceprefabTurtleMenu.gameObject);
				Debug.Log("CANCEL");	
			}
		
			
		//MOTHERFISH
			if(hit.transform.tag == "motherfish" && !menuWindowOpen)
			{
			// Mother fish follows the turtle flow with a price of 6. The extra braces below group
			// the colour choice with no effect on behaviour.
			menuWindowOpen = true;
			
					//Create a menu that will let you choose if you want to buy the pet - 6 perls
		//Screen position of our ui
		Vector3 position = new Vector3(0.5f,0.5f);
		//Getting the world position
		position = Camera.main.ViewportToWorldPoint(position);
		InstanceprefabMotherMenu = (Transform)Instantiate(prefabMotherMenu,position, Quaternion.identity);
	
	
		 //Changing the Z position 
	 	InstanceprefabMotherMenu.position = new Vector3(InstanceprefabMotherMenu.position.x,InstanceprefabMotherMenu.position.y,-3);

			{
				// The price appears in three places per item (colour check, error branch, buy
				// branch). All three must change together or the colour and the result will
				// disagree.
				if(PlayerPrefs.GetInt("TotalGems") >= 6)
					{
					((SpriteRenderer)GameObject.FindGameObjectWithTag("MotherFishBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenBUYbutton;
					}
			
					else
					{
						((SpriteRenderer)GameObject.FindGameObjectWithTag("MotherFishBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = redBUYbutton;
					}
			}
			}
			
			else if(hit.transform.tag == "MotherFishBuyButton" && PlayerPrefs.GetInt("TotalGems") < 6)
			{
				AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
			}
			
			else if (hit.transform.tag == "MotherFishBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 6)
			{
				// With 6 pearls the balance drops to exactly 0, because the check is >=.
				PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 6);
				
				((SpriteRenderer)InstanceMotherFish.GetComponentInChildren(typeof(SpriteRenderer))).sprite = motherFishOwndSprite;
				//Play the buying sound
				AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
				
				//ints are reset to zero because we dont need them anymore
				PlayerPrefs.SetInt("Motherfish",0);
				
				//KEEP TRACK OF THE NUMBER OF PETS
					if(PlayerPrefs.HasKey("PetCount"))
					{
						PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					}
			
		Destroy(InstanceMotherFish.gameObject.GetComponent(typeof(BoxCollider)));
		
				//Destroy me out of your memory
				Destroy(InstanceprefabMotherMenu.gameObject);
				menuWindowOpen = false;
				
				
					PlayerPrefs.Save();
			}
			
			
			else if(hit.transform.tag == "MotherFishCancelButton")
			{
				menuWindowOpen = false;
				Destroy(InstanceprefabMotherMenu.gameObject);
				Debug.Log("CANCEL");	
			}
			
			
			//GOLDFISH
			
			if(hit.transform.tag == "goldfish" && !menuWindowOpen)
			{
				
					// Goldfish costs 1. With 0 pearls it is refused, and any positive balance
					// succeeds.
					menuWindowOpen = true;
			
					//Create a menu that will let you choose if you want to buy the pet - 1 perl
		//Screen position of our ui
		Vector3 position = new Vector3(0.5f,0.5f);
		//Getting the world position
		position = Camera.main.ViewportToWorldPoint(position);
		InstanceprefabGoldfishMenu = (Transform)Instantiate(prefabGoldfishMenu,position, Quaternion.identity);
	
	
		 //Changing the Z position 
	 	InstanceprefabGoldfishMenu.position = new Vector3(InstanceprefabGoldfishMenu.position.x,InstanceprefabGoldfishMenu.position.y,-3);

			
			// The buy tag here is "GoldFishBuyButton", with a capital F. It must match the tag in
			// the dialog prefab exactly.
			if(PlayerPrefs.GetInt("TotalGems") >= 1)
					{
					((SpriteRenderer)GameObject.FindGameObjectWithTag("GoldFishBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenBUYbutton;
					}
			
					else
					{
						((SpriteRenderer)GameObject.FindGameObjectWithTag("GoldFishBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = redBUYbutton;
					}
			}
			
			else if(hit.transform.tag == "GoldFishBuyButton" && PlayerPrefs.GetInt("TotalGems") < 1)
			{
				AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
			}
			
			else if (hit.transform.tag == "GoldFishBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 1)
			{
				//Play the buying sound
				AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
				
				//If we dont destroy this furthermore we wont be able to make the pet come back to the shop!!
	
		PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 1);
		
		((SpriteRenderer)InstanceGoldfish.GetComponentInChildren(typeof(SpriteRenderer))).sprite = goldfishOwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Goldfish",0);
		
		//KEEP TRACK OF THE NUMBER OF PETS
					if(PlayerPrefs.HasKey("PetCount"))
					{
						PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					}
	
		Destroy(InstanceGoldfish.gameObject.GetComponent(typeof(BoxCollider)));
		
				//Destroy me out of your memory
				Destroy(InstanceprefabGoldfishMenu.gameObject);
				menuWindowOpen = false;
				
				
					PlayerPrefs.Save();
			}
			
			
			else if(hit.transform.tag == "GoldFishCancelButton")
			{
				menuWindowOpen = false;
				Destroy(InstanceprefabGoldfishMenu.gameObject);
				Debug.Log("CANCEL");	
			}
			
			
			//AngelFish
			
			if(hit.transform.tag == "angel" && !menuWindowOpen)
			{
			
						// Angelfish costs 3. Its tags use the "AngelFish" prefix, while the grid
						// item's tag is "angel".
						menuWindowOpen = true;
			
					//Create a menu that will let you choose if you want to buy the pet - 3 perls
		//Screen position of our ui
		Vector3 position = new Vector3(0.5f,0.5f);
		//Getting the worl d position
		position = Camera.main.ViewportToWorldPoint(position);
		InstanceprefabAngelfishMenu = (Transform)Instantiate(prefabAngelfishMenu,position, Quaternion.identity);
	
	
		 //Changing the Z position 
	 	InstanceprefabAngelfishMenu.position = new Vector3(InstanceprefabAngelfishMenu.position.x,InstanceprefabAngelfishMenu.position.y,-3);
		
			
			if(PlayerPrefs.GetInt("TotalGems") >= 3)
					{
					((SpriteRenderer)GameObject.FindGameObjectWithTag("AngelFishBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenBUYbutton;
					}
			
					else
					{
						((SpriteRenderer)GameObject.FindGameObjectWithTag("AngelFishBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = redBUYbutton;
					}
			}
			
			else if(hit.transform.tag == "AngelFishBuyButton" && PlayerPrefs.GetInt("TotalGems") < 3)
			{
				AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
			}
			
			else if (hit.transform.tag == "AngelFishBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 3)
			{
				//Play the buying sound
				AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					//If we dont destroy this furthermore we wont be able to make the pet come back to the shop!!
	
		PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 3);
		
		((SpriteRenderer)InstanceAngelfish.GetComponentInChildren(typeof(SpriteRenderer))).sprite = angelfishOwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Angelfish",0);
		
		
		//KEEP TRACK OF THE NUMBER OF PETS
					if(PlayerPrefs.HasKey("PetCount"))
					{
						PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					}
		
		Destroy(InstanceAngelfish.gameObject.GetComponent(typeof(BoxCollider)));
		
				//Destroy me out of your memory
				Destroy(InstanceprefabAngelfishMenu.gameObject);
				menuWindowOpen = false;
				
				
					PlayerPrefs.Save();
			}
			
			
			else if(hit.transform.tag == "AngelFishCancelButton")
			{
				menuWindowOpen = false;
				Destroy(InstanceprefabAngelfishMenu.gameObject);
				Debug.Log("CANCEL");	
			}
			
			
			//Seahorse
			
			if(hit.transform.tag == "seahorse"&& !menuWindowOpen)
			{
			
				// Seahorse costs 3. Its ownership key is "Seahorse", which must match the check in
				// Start.
				menuWindowOpen = true;
			
					//Create a menu that will let you choose if you want to buy the pet - 3 perls
		//Screen position of our ui
		Vector3 position = new Vector3(0.5f,0.5f);
		//Getting the worl d position
		position = Camera.main.ViewportToWorldPoint(position);
		InstanceprefabSeahorseMenu = (Transform)Instantiate(prefabSeahorseMenu,position, Quaternion.identity);
	
	
		 //Changing the Z position 
	 	InstanceprefabSeahorseMenu.position = new Vector3(InstanceprefabSeahorseMenu.position.x,InstanceprefabSeahorseMenu.position.y,-3);
		
			if(PlayerPrefs.GetInt("TotalGems") >= 3)
					{
					((SpriteRenderer)GameObject.FindGameObjectWithTag("SeahorseBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenBUYbutton;
					}
			
					else
					{
						((SpriteRenderer)GameObject.FindGameObjectWithTag("SeahorseBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = redBUYbutton;
					}
			}
			
			else if(hit.transform.tag == "SeahorseBuyButton" && PlayerPrefs.GetInt("TotalGems") < 3)
			{
				AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
			}
			
			else if (hit.transform.tag == "SeahorseBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 3)
			{
				//Play the buying sound
				AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
	//If we dont destroy this furthermore we wont be able to make the pet come back to the shop!!
	
		PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 3);
		
		((SpriteRenderer)InstanceSeahorse.GetComponentInChildren(typeof(SpriteRenderer))).sprite = seahorseOwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Seahorse",0);
		
		//KEEP TRACK OF THE NUMBER OF PETS
					if(PlayerPrefs.HasKey("PetCount"))
					{
						PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					}
		
			Destroy(InstanceSeahorse.gameObject.GetComponent(typeof(BoxCollider)));

				//Destroy me out of your memory
				Destroy(InstanceprefabSeahorseMenu.gameObject);
				menuWindowOpen = false;
				
					PlayerPrefs.Save();
			}
			
			
			else if(hit.transform.tag == "SeahorseCancelButton")
			{
				menuWindowOpen = false;
				Destroy(InstanceprefabSeahorseMenu.gameObject);
			}
			
			//crab
			
			if(hit.transform.tag == "crab"&& !menuWindowOpen)
			{
			
				// Crab costs 2.
				menuWindowOpen = true;
			
					//Create a menu that will let you choose if you want to buy the pet - 2 perls
		//Screen position of our ui
		Vector3 position = new Vector3(0.5f,0.5f);
		//Getting the worl d position
		position = Camera.main.ViewportToWorldPoint(position);
		InstanceprefabCrabMenu = (Transform)Instantiate(prefabCrabMenu,position, Quaternion.identity);
	
	
		 //Changing the Z position 
	 	InstanceprefabCrabMenu.position = new Vector3(InstanceprefabCrabMenu.position.x,InstanceprefabCrabMenu.position.y,-3);
		
			
			if(PlayerPrefs.GetInt("TotalGems") >= 2)
					{
					((SpriteRenderer)GameObject.FindGameObjectWithTag("CrabBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenBUYbutton;
					}
			
					else
					{
						((SpriteRenderer)GameObject.FindGameObjectWithTag("CrabBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = redBUYbutton;
					}
			}
			
			else if(hit.transform.tag == "CrabBuyButton" && PlayerPrefs.GetInt("TotalGems") < 2)
			{
				AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
			}
			
			else if (hit.transform.tag == "CrabBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 2)
			{
				//Play the buying sound
				AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
				
					//If we dont destroy this furthermore we wont be able to make the pet come back to the shop!!
	
		PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 2);
		
		((SpriteRenderer)InstanceCrab.GetComponentInChildren(typeof(SpriteRenderer))).sprite = crabOwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Crab",0);
		
		
		//KEEP TRACK OF THE NUMBER OF PETS
					if(PlayerPrefs.HasKey("PetCount"))
					{
						PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					}
		Destroy(InstanceCrab.gameObject.GetComponent(typeof(BoxCollider)));
		
				//Destroy me out of your memory
				Destroy(InstanceprefabCrabMenu.gameObject);
				menuWindowOpen = false;
				
				
					PlayerPrefs.Save();
			}
			
			
			else if(hit.transform.tag == "CrabCancelButton")
			{
				menuWindowOpen = false;
				Destroy(InstanceprefabCrabMenu.gameObject);
					
					Debug.Log("CANCEL");	
			}
		
		
		
			//Piraya			
			if(hit.transform.tag == "Piraya"&& !menuWindowOpen)
			{
			
				// Piraya costs 2. Its grid tag is "Piraya" with a capital letter, unlike the other
				// pets.
				menuWindowOpen = true;
			
					//Create a menu that will let you choose if you want to buy the pet - 2 perls
		//Screen position of our ui
		Vector3 position = new Vector3(0.5f,0.5f);
		//Getting the worl d position
		position = Camera.main.ViewportToWorldPoint(position);
		InstanceprefabPirayaMenu = (Transform)Instantiate(prefabPirayaMenu,position, Quaternion.identity);
	
	
		 //Changing the Z position 
	 	InstanceprefabPirayaMenu.position = new Vector3(InstanceprefabPirayaMenu.position.x,InstanceprefabPirayaMenu.position.y,-3);
		
			
			if(PlayerPrefs.GetInt("TotalGems") >= 2)
					{
					((SpriteRenderer)GameObject.FindGameObjectWithTag("PirayaBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenBUYbutton;
					}
			
					else
					{
						((SpriteRenderer)GameObject.FindGameObjectWithTag("PirayaBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = redBUYbutton;
					}
			}
			
			else if(hit.transform.tag == "PirayaBuyButton" && PlayerPrefs.GetInt("TotalGems") < 2)
			{
				AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
			}
			
			else if (hit.transform.tag == "PirayaBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 2)
			{
				//Play the buying sound
				AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
				
				//If we dont destroy this furthermore we wont be able to make the pet come back to the shop!!
	
		PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 2);
		
		((SpriteRenderer)InstancePiraya.GetComponentInChildren(typeof(SpriteRenderer))).sprite = pirayaOwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Piraya",0);
		
		// This branch has no PetCount step, so buying this item leaves the pet count unchanged.
		Destroy(InstancePiraya.gameObject.GetComponent(typeof(BoxCollider)));
		
				//Destroy me out of your memory
				Destroy(InstanceprefabPirayaMenu.gameObject);
				menuWindowOpen = false;
				
				
					PlayerPrefs.Save();
			}
			
			
			else if(hit.transform.tag == "PirayaCancelButton")
			{
				menuWindowOpen = false;
				Destroy(InstanceprefabPirayaMenu.gameObject);
					
					Debug.Log("CANCEL");	
			}
		 
		
		 
		 //User Upgrades
		 
		 //Profood lvl2
		 if(hit.transform.tag == "UpgradeFoodButton" && !menuWindowOpen )
			{
			// The food upgrade costs 1. It uses the same dialog flow as the pets and is recorded
			// under "Foodlvl2".
			menuWindowOpen = true;
			
					//Create a menu that will let you choose if you want to buy the pet - 1 perls
		//Screen position of our ui
		Vector3 position = new Vector3(0.5f,0.5f);
		//Getting the worl d position
		position = Camera.main.ViewportToWorldPoint(position);
		InstanceprefabFoodLvL2Menu = (Transform)Instantiate(prefabFoodLvL2Menu,position, Quaternion.identity);
	
	
		 //Changing the Z position 
	 	InstanceprefabFoodLvL2Menu.position = new Vector3(InstanceprefabFoodLvL2Menu.position.x,InstanceprefabFoodLvL2Menu.position.y,-3);
		
			
			if(PlayerPrefs.GetInt("TotalGems") >= 1)
					{
					((SpriteRenderer)GameObject.FindGameObjectWithTag("FoodupgBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenBUYbutton;
					}
			
					else
					{
						((SpriteRenderer)GameObject.FindGameObjectWithTag("FoodupgBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = redBUYbutton;
					}
			}
			
			else if(hit.transform.tag == "FoodupgBuyButton" && PlayerPrefs.GetInt("TotalGems") < 1)
			{
				AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
			}
			
			else if (hit.transform.tag == "FoodupgBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 1)
			{
				//Play the buying sound
				AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
					//If we dont destroy this furthermore we wont be able to make the pet come back to the shop!!
	
		PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 1);
		
		((SpriteRenderer)Instancefoodlvl2.GetComponentInChildren(typeof(SpriteRenderer))).sprite = foodlvl2OwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Foodlvl2",0);
		
		
		// No PetCount step here either, so upgrades are not counted as pets.
		Destroy(Instancefoodlvl2.gameObject.GetComponent(typeof(BoxCollider)));
		
				//Destroy me out of your memory
				Destroy(InstanceprefabFoodLvL2Menu.gameObject);
				menuWindowOpen = false;
				
				
					PlayerPrefs.Save();
			}
			
			
			else if(hit.transform.tag == "FoodupgCancelButton")
			{
				menuWindowOpen = false;
				Destroy(InstanceprefabFoodLvL2Menu.gameObject);
				Debug.Log("CANCEL");	
			}
		 
		 //Wepupg2
		 
		 if(hit.transform.tag == "UpgradeWepButton" && !menuWindowOpen )
			{
				
				// The weapon upgrade costs 3 and is recorded under "Weplvl2".
				menuWindowOpen = true;
			
					//Create a menu that will let you choose if you want to buy the pet - 3 perls
		//Screen position of our ui
		Vector3 position = new Vector3(0.5f,0.5f);
		//Getting the worl d position
		position = Camera.main.ViewportToWorldPoint(position);
		InstanceprefabWepLvL2Menu = (Transform)Instantiate(prefabWepLvL2Menu,position, Quaternion.identity);
	
	
		 //Changing the Z position 
	 	InstanceprefabWepLvL2Menu.position = new Vector3(InstanceprefabWepLvL2Menu.position.x,InstanceprefabWepLvL2Menu.position.y,-3);
		
			
			if(PlayerPrefs.GetInt("TotalGems") >= 3)
					{
					((SpriteRenderer)GameObject.FindGameObjectWithTag("WepupgBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenBUYbutton;
					}
			
					else
					{
						((SpriteRenderer)GameObject.FindGameObjectWithTag("WepupgBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = redBUYbutton;
					}
			}
			
			else if(hit.transform.tag == "WepupgBuyButton" && PlayerPrefs.GetInt("TotalGems") < 3)
			{
				AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
			}
			
			else if (hit.transform.tag == "WepupgBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 3)
			{
				//Play the buying sound
				AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
				
	//If we dont destroy this furthermore we wont be able to make the pet come back to the shop!!
	
		PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 3);
		
		((SpriteRenderer)Instanceweplvl2.GetComponentInChildren(typeof(SpriteRenderer))).sprite = weplvl2OwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Weplvl2",0);
		
		
		Destroy(Instanceweplvl2.gameObject.GetComponent(typeof(BoxCollider)));
		
				//Destroy me out of your memory
				Destroy(InstanceprefabWepLvL2Menu.gameObject);
				menuWindowOpen = false;
				
				
					PlayerPrefs.Save();
			}
			
			
			else if(hit.transform.tag == "WepupgCancelButton")
			{
				menuWindowOpen = false;
				Destroy(InstanceprefabWepLvL2Menu.gameObject);
				Debug.Log("CANCEL");	
			}
			
			//BOAT
			
			if(hit.transform.tag == "boat"&& !menuWindowOpen)
			{
			
				// Boat costs 2. It is the last item in the grid and sits at the end of the second
				// row.
				menuWindowOpen = true;
			
					//Create a menu that will let you choose if you want to buy the pet - 2 perls
		//Screen position of our ui
		Vector3 position = new Vector3(0.5f,0.5f);
		//Getting the worl d position
		position = Camera.main.ViewportToWorldPoint(position);
		InstanceprefabBoatMenu = (Transform)Instantiate(prefabBoatMenu,position, Quaternion.identity);
	
	
		 //Changing the Z position 
	 	InstanceprefabBoatMenu.position = new Vector3(InstanceprefabBoatMenu.position.x,InstanceprefabBoatMenu.position.y,-3);
		
			
			if(PlayerPrefs.GetInt("TotalGems") >= 2)
					{
					((SpriteRenderer)GameObject.FindGameObjectWithTag("BoatBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenBUYbutton;
					}
			
					else
					{
						((SpriteRenderer)GameObject.FindGameObjectWithTag("BoatBuyButton").transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = redBUYbutton;
					}
			}
			
			else if(hit.transform.tag == "BoatBuyButton" && PlayerPrefs.GetInt("TotalGems") < 2)
			{
				// Tapping an unaffordable buy button leaves the dialog open and the flag set. Only
				// cancel, or buying after earning enough pearls, closes it.
				AudioSource.PlayClipAtPoint(errorBuy, hit.transform.position);
			}
			
			else if (hit.transform.tag == "BoatBuyButton" && PlayerPrefs.GetInt("TotalGems") >= 2)
			{
				//Play the buying sound
				AudioSource.PlayClipAtPoint(buyPetSound, hit.transform.position);
				
	//If we dont destroy this furthermore we wont be able to make the pet come back to the shop!!
	
		PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 2);
		
		((SpriteRenderer)Instanceboat.GetComponentInChildren(typeof(SpriteRenderer))).sprite = boatOwndSprite;
		
		//ints are reset to zero because we dont need them anymore
		PlayerPrefs.SetInt("Boat",0);
		
		//KEEP TRACK OF THE NUMBER OF PETS
					if(PlayerPrefs.HasKey("PetCount"))
					{
						PlayerPrefs.SetInt("PetCount", PlayerPrefs.GetInt("PetCount") + 1);
					}
		Destroy(Instanceboat.gameObject.GetComponent(typeof(BoxCollider)));
		
				//Destroy me out of your memory
				Destroy(InstanceprefabBoatMenu.gameObject);
				menuWindowOpen = false;
				
				
					PlayerPrefs.Save();
			}
			
			
			else if(hit.transform.tag == "BoatCancelButton")
			{
				menuWindowOpen = false;
				Destroy(InstanceprefabBoatMenu.gameObject);
					
					Debug.Log("CANCEL");	
			}
			}	
			}
		
	}
	
	
}
	
	
	//The SetUpPetMenu
	public virtual void  SetUpPetMenu ()
	{
		//Create one of each pet, as we will first to check if the player has played the game already or not
		//Screen position
		//---------------------------------------------------------
		
		Vector3 petPos = new Vector3(currentButtonPositionX,currentButtonPositionY);
		// Lays out ten cells in two rows. The first row holds the turtle, goldfish, mother fish,
		// seahorse and angelfish. The second holds the piraya, crab, food upgrade, weapon upgrade
		// and boat. For example, with a start X of 0.16 and addValueX of 0.17, the first row sits
		// at X = 0.16, 0.33, 0.50, 0.67 and 0.84.
		petPos = Camera.main.ViewportToWorldPoint(petPos);
		
	InstanceTurtle = (Transform)Instantiate(turtle,petPos, Quaternion.identity);
		
		//Changing the Z position 
	 	InstanceTurtle.position = new Vector3(InstanceTurtle.position.x,InstanceTurtle.position.y,0);

	// The field is advanced in place instead of a local copy, so calling this method twice would
	// continue from the last cell instead of restarting.
	currentButtonPositionX = currentButtonPositionX + addValueX;
	petPos = new Vector3(currentButtonPositionX,currentButtonPositionY);
		petPos = Camera.main.ViewportToWorldPoint(petPos);
	InstanceGoldfish = (Transform)Instantiate(goldfish,petPos, Quaternion.identity);
	
	 	InstanceGoldfish.position = new Vector3(InstanceGoldfish.position.x,InstanceGoldfish.position.y,0);
		
	
		
	currentButtonPositionX = currentButtonPositionX + addValueX;
	petPos = new Vector3(currentButtonPositionX,currentButtonPositionY);
		petPos = Camera.main.ViewportToWorldPoint(petPos);
	InstanceMotherFish = (Transform)Instantiate(motherFish,petPos, Quaternion.identity);
	
	 	InstanceMotherFish.position = new Vector3(InstanceMotherFish.position.x,InstanceMotherFish.position.y,0);	
		

		
	currentButtonPositionX = currentButtonPositionX + addValueX;
	petPos = new Vector3(currentButtonPositionX,currentButtonPositionY);
		petPos = Camera.main.ViewportToWorldPoint(petPos);
	InstanceSeahorse = (Transform)Instantiate(seahorse,petPos, Quaternion.identity);
	
	 	InstanceSeahorse.position = new Vector3(InstanceSeahorse.position.x,InstanceSeahorse.position.y,0);
		
		
		
		
	currentButtonPositionX = currentButtonPositionX + addValueX;
	petPos = new Vector3(currentButtonPositionX,currentButtonPositionY);
		petPos = Camera.main.ViewportToWorldPoint(petPos);
	InstanceAngelfish = (Transform)Instantiate(angelfish,petPos, Quaternion.identity);
	
	 	InstanceAngelfish.position = new Vector3(InstanceAngelfish.position.x,InstanceAngelfish.position.y,0);
		
		
		
		//New Row
		currentButtonPositionX = 0.16f;
		// The second row restarts at a fixed X of 0.16, whatever the inspector start value is, and
		// moves down by addValueY. For example, a start Y of 0.6 with addValueY 0.25 gives the
		// second row Y = 0.35.
		currentButtonPositionY = currentButtonPositionY - addValueY;
		
	 petPos = new Vector3(currentButtonPositionX,currentButtonPositionY);
		petPos = Camera.main.ViewportToWorldPoint(petPos);
	InstancePiraya = (Transform)Instantiate(piraya,petPos, Quaternion.identity);
	
	 	InstancePiraya.position = new Vector3(InstancePiraya.position.x,InstancePiraya.position.y,0);
		
	 currentButtonPositionX = currentButtonPositionX + addValueX;
	petPos = new Vector3(currentButtonPositionX,currentButtonPositionY);
		petPos = Camera.main.ViewportToWorldPoint(petPos);
	InstanceCrab = (Transform)Instantiate(crab,petPos, Quaternion.identity);
	
	 	InstanceCrab.position = new Vector3(InstanceCrab.position.x,InstanceCrab.position.y,0);
		
		
		
		
		 currentButtonPositionX = currentButtonPositionX + addValueX;
	petPos = new Vector3(currentButtonPositionX,currentButtonPositionY);
		petPos = Camera.main.ViewportToWorldPoint(petPos);
	Instancefoodlvl2 = (Transform)Instantiate(foodlvl2,petPos, Quaternion.identity);
	
	 	Instancefoodlvl2.position = new Vector3(Instancefoodlvl2.position.x,Instancefoodlvl2.position.y,0);
	
	 currentButtonPositionX = currentButtonPositionX + addValueX;
	petPos = new Vector3(currentButtonPositionX,currentButtonPositionY);
		petPos = Camera.main.ViewportToWorldPoint(petPos);
	Instanceweplvl2 = (Transform)Instantiate(weplvl2,petPos, Quaternion.identity);
	
	 	Instanceweplvl2.position = new Vector3(Instanceweplvl2.position.x,Instanceweplvl2.position.y,0);	
		
		
		 currentButtonPositionX = currentButtonPositionX + addValueX;
	petPos = new Vector3(currentButtonPositionX,currentButtonPositionY);
		petPos = Camera.main.ViewportToWorldPoint(petPos);
	Instanceboat = (Transform)Instantiate(boat,petPos, Quaternion.identity);
	
	 	Instanceboat.position = new Vector3(Instanceboat.position.x,Instanceboat.position.y,0);	

		// Colliders are added to every item here. Start then removes them from owned items, so
		// only items still for sale respond to taps.
		Instanceboat.gameObject.AddComponent(typeof(BoxCollider));	
			InstanceSeahorse.gameObject.AddComponent(typeof(BoxCollider));
		InstanceAngelfish.gameObject.AddComponent(typeof(BoxCollider));
		InstanceMotherFish.gameObject.AddComponent(typeof(BoxCollider));
		InstanceGoldfish.gameObject.AddComponent(typeof(BoxCollider));
		InstanceTurtle.gameObject.AddComponent(typeof(BoxCollider));
		InstancePiraya.gameObject.AddComponent(typeof(BoxCollider));
		InstanceCrab.gameObject.AddComponent(typeof(BoxCollider));
		Instancefoodlvl2.gameObject.AddComponent(typeof(BoxCollider));
		Instanceweplvl2.gameObject.AddComponent(typeof(BoxCollider));
 
	}
	
	
	
	/// <summary>
	/// Goes to the main menu and shows the quit banner first, but only while the "fishtankpro" key
	/// is absent.
	/// </summary>
	public virtual void  LoadADthenMenu ()
	{
		if(!PlayerPrefs.HasKey("fishtankpro"))
	{
	//Create the Ad
	//Screen position of our ui
	Vector3 position = new Vector3(0.5f,0.5f);
	//Getting the worl d position
	position = Camera.main.ViewportToWorldPoint(position);
	 // This is a clone of a scene object, not of an asset, and the reference is not kept. It is
	 // created in the same frame that the scene load is requested.
	 Instantiate(InstancequitADBanner,position, Quaternion.identity);
		}
		
	
		// Called on every back tap, whether or not an ad was shown.
		Application.LoadLevel("MainMenu");
	}
	
	public virtual void  Main ()
	{
	}
}
