/*
 * Builds a pet selection screen from saved PlayerPrefs keys and lets the player pick up to a
 * capped number of unlocked pets by clicking them. Start reads the cap, spawns the background and
 * calls SetUpPetMenu, which places the back and ok buttons and one sprite for each pet whose
 * unlock key exists. Start then writes each unlocked pet's key as 0 and gives its spawned instance
 * a BoxCollider so a raycast can hit it. Update casts a ray on each left click and branches on the
 * hit object's tag: a pet opens its info window; that window's ok button writes the pet's key as
 * 1, marks the pet with green sprites, counts it and removes its collider; cancel only closes the
 * window. The shared fields menuWindowOpen and numberOfPetsChosen allow one window at a time and
 * stop new windows at the cap, and once one pet is chosen the ok button becomes clickable and
 * leads to the next scene.
 */
using UnityEngine;

/// <summary>
/// Most visual parts come as a pair of fields: a prefab to copy and an Instance field for the
/// spawned copy. Start, Update and the ok branches reach pets only through the Instance fields that
/// SetUpPetMenu fills.
/// </summary>
[System.Serializable]
public class PetMenuGameManager : MonoBehaviour {

		/// <summary>
		/// Played at the hit point for every click whose ray hits any collider, before the tag is
		/// checked, so pets and buttons all use the same sound.
		/// </summary>
		public AudioClip buttonsSound;
		
		/// <summary>
		/// True while a pet info window is open. Pet clicks do nothing while it is set, and both
		/// the ok and cancel branches clear it.
		/// </summary>
		public bool menuWindowOpen;


	/// <summary>
	/// Help panel spawned at the view centre with z -7, only when the InfoPanelPickPets key is
	/// absent. The HideButton tag destroys it through InstanceinfoPanel.
	/// </summary>
	public Transform infoPanel;
		public Transform InstanceinfoPanel;
		/// <summary>
		/// Holds the maxPetSprite copy that matches the stored cap. The prefabs cover caps 1 to 7
		/// and 9; for any other value, including 0, Start spawns none and this field keeps whatever
		/// it held.
		/// </summary>
		public Transform InstancemaxPetSprite;
		public Transform maxPetSprite1;
		public Transform maxPetSprite2;
		public Transform maxPetSprite3;
		public Transform maxPetSprite4;
		
		public Transform maxPetSprite5;
		public Transform maxPetSprite6;
		
		public Transform maxPetSprite7;
		
		public Transform maxPetSprite9;
		
		/// <summary>
		/// Marker copied twice for each chosen pet, and four times for the twin crabs and twin
		/// horses, then parented to the pet. InstancechosenPetSpriteGreen holds only the latest
		/// copy, long enough to set its local position.
		/// </summary>
		public Transform chosenPetSpriteGreen;
		Transform InstancechosenPetSpriteGreen;
		
			/// <summary>
			/// Pet prefabs and their spawned copies. SetUpPetMenu assigns an Instance field only
			/// when that pet's unlock key exists, and Start touches it only under the same key
			/// check, so a missing key leaves the field as it was.
			/// </summary>
			public Transform boat3Prefab;
		public Transform Instanceboat3Prefab;
		public Transform boat2Prefab;
		public Transform Instanceboat2Prefab;
		public Transform crabPrefab;
		public Transform InstancecrabPrefab;
		
		/// <summary>
		/// crab2 and crab3 are shown together in place of the single crab once the Twincrabs key
		/// exists. They share one choice flag and one count.
		/// </summary>
		public Transform crab2Prefab;
		public Transform Instancecrab2Prefab;
		public Transform crab3Prefab;
		public Transform Instancecrab3Prefab;
		
		public Transform eelPrefab;
		public Transform InstanceeelPrefab;
		
		public Transform boatPrefab;
		public Transform InstanceboatPrefab;
		public Transform turtlePrefab;
		public Transform InstanceturtlePrefab;
		public Transform goldFishPrefab;
		public Transform InstancegoldFishPrefab;
		public Transform AngelFishPrefab;
		public Transform InstanceAngelFishPrefab;
		public Transform MotherFishPrefab;
		public Transform InstanceMotherFishPrefab;
		
		public Transform SeahorsePrefab;
		public Transform InstanceSeahorsePrefab;
		public Transform FatherfishPrefab;
		public Transform InstanceFatherfishPrefab;
		/// <summary>
		/// The two twin horses are spawned side by side at viewport x 0.6 and 0.7 and count as a
		/// single pet when chosen.
		/// </summary>
		public Transform Twinhorse1Prefab;
		public Transform InstanceTwinhorse1Prefab;
		public Transform Twinhorse2Prefab;
		public Transform InstanceTwinhorse2Prefab;
		public Transform ArmorturtlePrefab;
		public Transform InstanceArmorturtlePrefab;
		public Transform DiamondfishPrefab;

		public Transform InstanceDiamondfishPrefab;
		
		/// <summary>
		/// Info windows, spawned at the view centre with z -3 when a pet is clicked. The ok and
		/// cancel branches destroy the window through its Instance field, so each pet type tracks
		/// one open window at a time.
		/// </summary>
		public Transform armorTurtleInfo;
		public Transform InstancearmorTurtleInfo;
			public Transform twinhorsesInfo;
		public Transform InstanceetwinhorsesInfo;
		public Transform diamondfisInfo;
		public Transform InstancediamondfisInfo;
			public Transform fatherfishInfo;
		public Transform InstancefatherfishInfo;
		
		public Transform eelInfo;
		public Transform InstanceeelInfo;
		public Transform angelInfo;
		public Transform InstanceangelInfo;
		public Transform boat3Info;
		public Transform Instanceboat3Info;
		public Transform boat2Info;
		public Transform Instanceboat2Info;
		public Transform boatInfo;
		public Transform InstanceboatInfo;
		public Transform crabInfo;
		public Transform InstancecrabInfo;
		public Transform crab2Info;
		public Transform Instancecrab2Info;
		public Transform turtleInfo;
		public Transform InstanceturtleInfo;
		public Transform seahorseInfo;
		
		public Transform InstanceseahorseInfo;
		public Transform goldfishInfo;
		public Transform InstancegoldfishInfo;
		public Transform motherFishInfo;
		public Transform InstancemotherFishInfo;

		public Transform header;
		public Transform instanceheader;
		/// <summary>
		/// Spawned by SetUpPetMenu at viewport (0.9, 0.1). Update swaps its sprite to greenOkButton
		/// and adds a BoxCollider once at least one pet is chosen.
		/// </summary>
		public Transform okButton;
		public Transform instanceokButton;
		public Sprite greenOkButton;
		/// <summary>
		/// Guards the one-time ok button change in Update. Start sets it to true and Update clears
		/// it the first time the change runs.
		/// </summary>
		public bool notAddedBoxTOkButton;
		
		/// <summary>
		/// Spawned by SetUpPetMenu at viewport (0.1, 0.1) with z -3.
		/// </summary>
		public Transform backButton;
		public Transform instancebackButton;
		
		/// <summary>
		/// Copied once at the view centre and placed at z 10, behind the pets at z 0 and the
		/// buttons and windows at negative z.
		/// </summary>
		public Transform prefabBG;
		public Transform instanceBG;

		public int currentLevel;

		/// <summary>
		/// Number of pets the player may pick. It is read from maxPetNumber, or 0 when that key is
		/// absent, then lowered to PetCount when it is larger.
		/// </summary>
		int totalPetsAllowed;
		
		/// <summary>
		/// Starts at 0 in Start and rises by one for each confirmed pet, including twin pets.
		/// Update compares it with totalPetsAllowed both to open windows and to enable the ok
		/// button.
		/// </summary>
		int numberOfPetsChosen;

		public float addValueX;
		public float addValueY;
		public float currentButtonPositionX;
		public float currentButtonPositionY;
		
		/// <summary>
		/// Reused on every click. hit.transform is the object whose tag picks the branch in Update.
		/// </summary>
		Ray ray;
		RaycastHit hit;
		
		#region FishUnlockCode

		
		
		// Use this for initialization
		public virtual void Start () {
		
				// Re-arms the one-time ok button change in Update for this visit to the menu.
				notAddedBoxTOkButton = true;
		
			// No window is open on entry, so the first pet click can open one.
			menuWindowOpen = false;
			
			//get the max number of pets allowed
			if (PlayerPrefs.HasKey("maxPetNumber"))
			{
				Debug.Log(PlayerPrefs.GetInt("maxPetNumber"));
				// PlayerPrefs.GetInt returns the stored integer for the key. The HasKey check
				// above decides between this value and 0.
				totalPetsAllowed = PlayerPrefs.GetInt("maxPetNumber");
				Debug.Log(totalPetsAllowed);
				
			}
			else
			{
				// With no stored maximum the cap is 0. Then numberOfPetsChosen != totalPetsAllowed
				// is false from the start (0 != 0), so no info window can open.
				totalPetsAllowed =  0;
			}
			
			//instantiate the max pet sprite
			Vector3 currentPosition = new Vector3(0.286f,0.91f);
		
			
			// Viewport (0.286, 0.91) is 28.6% across and 91% up the view. A viewport z of 0 gives
			// a world point at the camera's own depth, so z is set explicitly below.
			currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
			
			// The sprite is chosen from the stored maxPetNumber before the PetCount clamp further
			// down. For example, a stored 5 with 3 pets owned shows maxPetSprite5 while the
			// working cap becomes 3.
			if(totalPetsAllowed == 1)
			{
				InstancemaxPetSprite = (Transform)Instantiate(maxPetSprite1, currentPosition, Quaternion.identity);
				
				// z -1 puts the cap sprite in front of the pets at z 0 and behind buttons and
				// windows at z -3.
				InstancemaxPetSprite.position = new Vector3(InstancemaxPetSprite.position.x,InstancemaxPetSprite.position.y,-1);
			}
			else if(totalPetsAllowed == 2)
			{
				InstancemaxPetSprite = (Transform)Instantiate(maxPetSprite2, currentPosition, Quaternion.identity);
				
				InstancemaxPetSprite.position = new Vector3(InstancemaxPetSprite.position.x,InstancemaxPetSprite.position.y,-1);
			}
			else if(totalPetsAllowed == 3)
			{
				InstancemaxPetSprite = (Transform)Instantiate(maxPetSprite3, currentPosition, Quaternion.identity);
				
				InstancemaxPetSprite.position = new Vector3(InstancemaxPetSprite.position.x,InstancemaxPetSprite.position.y,-1);
			}
			else if(totalPetsAllowed == 4)
			{
				InstancemaxPetSprite = (Transform)Instantiate(maxPetSprite4, currentPosition, Quaternion.identity);
				
				InstancemaxPetSprite.position = new Vector3(InstancemaxPetSprite.position.x,InstancemaxPetSprite.position.y,-1);
			}
			else if(totalPetsAllowed == 5)
			{
				InstancemaxPetSprite = (Transform)Instantiate(maxPetSprite5, currentPosition, Quaternion.identity);
				
				InstancemaxPetSprite.position = new Vector3(InstancemaxPetSprite.position.x,InstancemaxPetSprite.position.y,-1);
			}
			else if(totalPetsAllowed == 6)
			{
				InstancemaxPetSprite = (Transform)Instantiate(maxPetSprite6, currentPosition, Quaternion.identity);
				
				InstancemaxPetSprite.position = new Vector3(InstancemaxPetSprite.position.x,InstancemaxPetSprite.position.y,-1);
			}
			else if(totalPetsAllowed == 7)
			{
				InstancemaxPetSprite = (Transform)Instantiate(maxPetSprite7, currentPosition, Quaternion.identity);
				
				InstancemaxPetSprite.position = new Vector3(InstancemaxPetSprite.position.x,InstancemaxPetSprite.position.y,-1);
			}
			
				else if(totalPetsAllowed == 9)
			{
				InstancemaxPetSprite = (Transform)Instantiate(maxPetSprite9, currentPosition, Quaternion.identity);
				
				InstancemaxPetSprite.position = new Vector3(InstancemaxPetSprite.position.x,InstancemaxPetSprite.position.y,-1);
			}
			
			// Lowers the cap to the number of owned pets. For example, maxPetNumber 5 and PetCount
			// 3 give a cap of 3. A missing PetCount reads as 0, so a positive cap drops to 0.
			if(totalPetsAllowed > PlayerPrefs.GetInt("PetCount"))
			totalPetsAllowed = PlayerPrefs.GetInt("PetCount");
			
			// Fresh count for this visit. Choices already written as 1 are reset to 0 below, so
			// the count and the flags start in step.
			numberOfPetsChosen = 0;
			
			//instatentiate BG
			
			currentPosition = new Vector3(0.5f,0.5f);
			
			// Viewport centre in world space, used for the background.
			currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
			instanceBG = (Transform)Instantiate(prefabBG,currentPosition, Quaternion.identity);
			
			// The absolute assignment on the next line fixes z at 10, whatever this translation
			// produced.
			instanceBG.transform.Translate(0,0,10);
			
			instanceBG.position = new Vector3(instanceBG.position.x,instanceBG.position.y, 10);

			// Must run before the collider block below, because that block dereferences the
			// Instance fields this call assigns.
			SetUpPetMenu();
			
			
			// Shows the help panel only on the first visit: the key is written here, and later
			// visits find it present.
			if(!PlayerPrefs.HasKey("InfoPanelPickPets"))
			{
				// Only the key's presence is tested later, so the stored value does not matter.
				PlayerPrefs.SetString("InfoPanelPickPets",string.Empty);
				
				currentPosition = new Vector3(0.5f,0.5f);
			
			
				currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
				
				InstanceinfoPanel = (Transform)Instantiate(infoPanel,currentPosition, Quaternion.identity);
				
				// z -7 puts this panel in front of everything else spawned by this class: buttons
				// and info windows at -3, cap sprite at -1, pets at 0.
				InstanceinfoPanel.position = new Vector3(InstanceinfoPanel.position.x,InstanceinfoPanel.position.y,-7);
				
			}
		
			//Add a box collider to each unlocked pet
			if(PlayerPrefs.HasKey("Turtle"))
			{
				// Writing 0 clears a choice saved on an earlier visit but keeps the key, because
				// HasKey tests presence only. Presence marks a pet as unlocked, and the value 1
				// marks it as chosen on this visit. Update's != 1 check then lets the turtle be
				// chosen again.
				PlayerPrefs.SetInt("Turtle",0);
				// SetUpPetMenu destroyed the first BoxCollider in the instance's hierarchy, and
				// Object.Destroy takes effect at the end of the frame. This added collider on the
				// root is therefore what clicks will hit.
				InstanceturtlePrefab.gameObject.AddComponent(typeof(BoxCollider));
			}
			if(PlayerPrefs.HasKey("Eel"))
			{
				PlayerPrefs.SetInt("Eel",0);
				InstanceeelPrefab.gameObject.AddComponent (typeof(BoxCollider));
			}
			// Matches SetUpPetMenu, which spawns the single crab only when the twin crabs are not
			// unlocked. Otherwise InstancecrabPrefab is never assigned.
			if(PlayerPrefs.HasKey("Crab") && !PlayerPrefs.HasKey("Twincrabs"))
			{
				PlayerPrefs.SetInt("Crab",0);
				InstancecrabPrefab.gameObject.AddComponent (typeof(BoxCollider));	
			}
			
				if(PlayerPrefs.HasKey("Twincrabs"))
			{
				// One flag covers both twin crabs.
				PlayerPrefs.SetInt("Twincrabs",0);
				
				// Both crabs get a collider, so clicking either one opens the twin crab window.
				Instancecrab2Prefab.gameObject.AddComponent (typeof(BoxCollider));
				Instancecrab3Prefab.gameObject.AddComponent (typeof(BoxCollider));
			}
			
				
			if(PlayerPrefs.HasKey("BoatLvl2"))
			{
				// The key stays present after this write, so the HasKey("BoatLvl2") test in the
				// Boat block below still sees the upgrade.
				PlayerPrefs.SetInt("BoatLvl2",0);
				// Only the highest boat tier is spawned, so level 2 is clickable only when there
				// is no level 3 boat.
				if(!PlayerPrefs.HasKey("BoatLvl3"))
					Instanceboat2Prefab.gameObject.AddComponent ( typeof(BoxCollider));
				
			}
			if(PlayerPrefs.HasKey("Boat"))
			{
				PlayerPrefs.SetInt("Boat",0);
				// The base boat exists only when neither upgrade key is present, the same rule
				// SetUpPetMenu uses to spawn it.
				if(!PlayerPrefs.HasKey("BoatLvl2") && !PlayerPrefs.HasKey("BoatLvl3"))
					InstanceboatPrefab.gameObject.AddComponent ( typeof(BoxCollider));
			}
			if(PlayerPrefs.HasKey("BoatLvl3"))
			{
				PlayerPrefs.SetInt("BoatLvl3",0);
				// The level 3 boat is spawned whenever its key exists, so it always gets a
				// collider here.
				Instanceboat3Prefab.gameObject.AddComponent (typeof(BoxCollider));			
			}
			
			if(PlayerPrefs.HasKey("Seahorse"))
			{
				PlayerPrefs.SetInt("Seahorse",0);
				InstanceSeahorsePrefab.gameObject.AddComponent (typeof(BoxCollider));
			}
			if(PlayerPrefs.HasKey("Motherfish"))
			{
				PlayerPrefs.SetInt("Motherfish",0);
				InstanceMotherFishPrefab.gameObject.AddComponent (typeof(BoxCollider));
			}
			if(PlayerPrefs.HasKey("Goldfish"))
			{
				PlayerPrefs.SetInt("Goldfish",0);
				InstancegoldFishPrefab.gameObject.AddComponent (typeof(BoxCollider));
			}
			
			if(PlayerPrefs.HasKey("Angelfish"))
			{
				PlayerPrefs.SetInt("Angelfish",0);
				InstanceAngelFishPrefab.gameObject.AddComponent (typeof(BoxCollider));
			}
			
			if(PlayerPrefs.HasKey("Diamondfish"))
			{
				PlayerPrefs.SetInt("Diamondfish",0);
				InstanceDiamondfishPrefab.gameObject.AddComponent (typeof(BoxCollider));
			}

			if(PlayerPrefs.HasKey("Fatherfish"))
			{
				PlayerPrefs.SetInt("Fatherfish",0);
				InstanceFatherfishPrefab.gameObject.AddComponent (typeof(BoxCollider));
			}
			
			if(PlayerPrefs.HasKey("Twinhorses"))
			{
				PlayerPrefs.SetInt("Twinhorses",0);
				// Both horses get a collider; either one opens the shared twin horse window.
				InstanceTwinhorse1Prefab.gameObject.AddComponent (typeof(BoxCollider));
				InstanceTwinhorse2Prefab.gameObject.AddComponent (typeof(BoxCollider));
			}
			
			if(PlayerPrefs.HasKey("ArmorTurtle"))
			{
				PlayerPrefs.SetInt("ArmorTurtle",0);
				InstanceArmorturtlePrefab.gameObject.AddComponent (typeof(BoxCollider));
			}
			
			
				// Writes the resets above to disk, so a choice from an earlier visit is not
				// restored if the app stops before a later save.
				PlayerPrefs.Save();
			
			
			
		}
	
	
	// Update is called once per frame
	public virtual void Update () {
			
			//enable the okbutton
			if (numberOfPetsChosen >= 1 && notAddedBoxTOkButton == true)
			{
				// The flag is cleared before the change so that the sprite swap and AddComponent
				// run once per visit. Without it, every frame would add another collider.
				notAddedBoxTOkButton = false;
				((SpriteRenderer) instanceokButton.GetComponentInChildren(typeof(SpriteRenderer))).sprite = greenOkButton;
				// Physics.Raycast hits only 3D colliders, so this BoxCollider is what lets a click
				// reach the Okbutton branch.
				instanceokButton.gameObject.AddComponent(typeof(BoxCollider));	
			}
			
			
		
		// True only on the frame the left button goes down, so holding the button fires one
		// dispatch.
		if(Input.GetMouseButtonDown(0))
		{	
			// Ray from the main camera through the cursor's screen position.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Fills hit with the nearest collider along the ray. Clicks on empty space do nothing.
			if(Physics.Raycast(ray, out hit))
			{
				AudioSource.PlayClipAtPoint(buttonsSound, hit.transform.position);
				
				// Viewport centre, left unconverted. The ok branches pass it to Instantiate as a
				// world position, but each marker's local position is overwritten after parenting,
				// so its starting point does not affect the result.
				Vector3 currentPosition = new Vector3(0.5f,0.5f);
				
				// Tags are compared by exact string, so each tag below must match the tag set on
				// the clicked object.
				if(hit.transform.tag == "Backtomenubutton")
				{
					//backButton
					Application.LoadLevel("ChooseLevelScene");
				}
				else if(hit.transform.tag == "HideButton")
				{
					// Closes the first-visit help panel spawned in Start.
					Destroy(InstanceinfoPanel.transform.gameObject);
				}
				else if(hit.transform.tag == "Okbutton")
				{
					// Any other value, including a missing key, goes to the else branch and loads
					// level1.
					if(PlayerPrefs.GetString("WhatLevelToLoad") == "Level1")
					{
						// Writes pending preferences before the scene changes. Choices were
						// already saved when each was confirmed.
						PlayerPrefs.Save();
						Application.LoadLevel("InfoScene");
					}
					else
					{
						Application.LoadLevel("level1");
					}
				}
				
				#region ChoosePetsCode

				
				
				
				
				else if(hit.transform.tag == "turtle" && PlayerPrefs.GetInt("Turtle") != 1)
				{
					// Opens a window only when none is open and the cap is not yet reached. For
					// example, with a cap of 2, after two confirms the count is 2, the inequality
					// fails and further pet clicks are ignored.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						// Set before spawning so that a second pet click cannot open another
						// window that the Instance field would overwrite.
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						// Spawned at the view centre, then moved to z -3 so the window sits in
						// front of the pets.
						InstanceturtleInfo = (Transform)Instantiate(turtleInfo,currentPosition, Quaternion.identity);
						
						InstanceturtleInfo.position = new Vector3(InstanceturtleInfo.position.x,InstanceturtleInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okTurtleButton")
				{
					
					// Marks the turtle as chosen. Its outer branch tests != 1, so later clicks on
					// the turtle skip the window branch.
					PlayerPrefs.SetInt("Turtle",1);
					
					// First marker, placed in front of the pet and centred on it.
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					// Assigning parent keeps the world position, so localPosition now holds an
					// offset from the pet. The next three lines overwrite that offset.
					InstancechosenPetSpriteGreen.parent = InstanceturtlePrefab;
					
					// z becomes -1 while x and y are kept. The next line zeroes y and the one
					// after zeroes x, so the net local position is (0, 0, -1).
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					// Second marker, set the same way but with z +1, which gives local (0, 0, 1),
					// on the other side of the pet.
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceturtlePrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					// Persists the turtle's flag of 1.
					PlayerPrefs.Save();
						// Each confirm adds one. The ok button check at the top of Update and the
						// cap test on pet clicks both read this count.
						numberOfPetsChosen = numberOfPetsChosen + 1;
						menuWindowOpen = false;
						
						// Closes the window through the field assigned when it opened.
						Destroy(InstanceturtleInfo.gameObject);
						// GetComponentInChildren searches the object itself before its children,
						// so this finds the root collider added in Start. Once it is gone the
						// turtle can no longer be hit by the ray.
						Destroy(InstanceturtlePrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
					
				}
				else if(hit.transform.tag == "TurtleCancelButton")
				{
					// Cancel closes the window without writing the flag or changing the count, so
					// the turtle can be clicked again.
					menuWindowOpen = false;
					Destroy(InstanceturtleInfo.gameObject);
				}
				
					#endregion

				#region BoatUnlock


				else if(hit.transform.tag == "boat" && PlayerPrefs.GetInt("Boat") != 1)
				{
					// Same flow as the turtle, keyed by Boat and by the okBoatButton and
					// BoatCancelButton tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstanceboatInfo = (Transform)Instantiate(boatInfo,currentPosition, Quaternion.identity);
						
						InstanceboatInfo.position = new Vector3(InstanceboatInfo.position.x,InstanceboatInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okBoatButton")
				{
					
					// Flags only the base boat; each boat tier has its own key.
					PlayerPrefs.SetInt("Boat",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceboatPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceboatPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
						numberOfPetsChosen = numberOfPetsChosen + 1;
						
						menuWindowOpen = false;
						Destroy(InstanceboatInfo.gameObject);
						// Removes the base boat's collider so it cannot be chosen twice in one
						// visit.
						Destroy(InstanceboatPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "BoatCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceboatInfo.gameObject);
				}
				

				
					#endregion

				#region Upgrade2Boat


				else if(hit.transform.tag == "boat2" && PlayerPrefs.GetInt("BoatLvl2") != 1 )
				{
					// Level 2 boat, keyed by BoatLvl2 and by the okBoat2 and Boat2CancelButton
					// tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						Instanceboat2Info = (Transform)Instantiate(boat2Info,currentPosition, Quaternion.identity);
						
						Instanceboat2Info.position = new Vector3(Instanceboat2Info.position.x,Instanceboat2Info.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okBoat2")
				{
					
					// Choosing this tier writes only BoatLvl2; the other boat keys are left
					// unchanged.
					PlayerPrefs.SetInt("BoatLvl2",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = Instanceboat2Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = Instanceboat2Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
					numberOfPetsChosen = numberOfPetsChosen + 1;
					menuWindowOpen = false;
					Destroy(Instanceboat2Info.gameObject);
					Destroy(Instanceboat2Prefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "Boat2CancelButton")
				{
					menuWindowOpen = false;
					Destroy(Instanceboat2Info.gameObject);
				}
				

				#endregion 

				#region Upgrade3Boat

				else if(hit.transform.tag == "boat3" && PlayerPrefs.GetInt("BoatLvl3") != 1)
				{
					// Level 3 boat, keyed by BoatLvl3 and by the okBoat3 and Boat3CancelButton
					// tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						Instanceboat3Info = (Transform)Instantiate(boat3Info,currentPosition, Quaternion.identity);
						
						Instanceboat3Info.position = new Vector3(Instanceboat3Info.position.x,Instanceboat3Info.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okBoat3")
				{
					
					
					// Flags only the level 3 tier.
					PlayerPrefs.SetInt("BoatLvl3",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = Instanceboat3Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = Instanceboat3Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
						numberOfPetsChosen = numberOfPetsChosen + 1;
						
						menuWindowOpen = false;
						Destroy(Instanceboat3Info.gameObject);
						Destroy(Instanceboat3Prefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "Boat3CancelButton")
				{
					menuWindowOpen = false;
					Destroy(Instanceboat3Info.gameObject);
				}
				

					#endregion
			#region MotherFishCode
				

			
				else if(hit.transform.tag == "motherfish" && PlayerPrefs.GetInt("Motherfish") != 1)
				{
					// Mother fish, keyed by Motherfish and by the okMamaButton and
					// MotherFishCancelButton tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstancemotherFishInfo = (Transform)Instantiate(motherFishInfo,currentPosition, Quaternion.identity);
						
						InstancemotherFishInfo.position = new Vector3(InstancemotherFishInfo.position.x,InstancemotherFishInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okMamaButton")
				{
					// Marks the mother fish as chosen, so its outer branch is skipped on later
					// clicks.
					PlayerPrefs.SetInt("Motherfish",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceMotherFishPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceMotherFishPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
					numberOfPetsChosen = numberOfPetsChosen + 1;
					menuWindowOpen = false;
					Destroy(InstancemotherFishInfo.gameObject);
					Destroy(InstanceMotherFishPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "MotherFishCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstancemotherFishInfo.gameObject);
				}
				
				#endregion

				#region CrabUnlock

				else if(hit.transform.tag == "crab" && PlayerPrefs.GetInt("Crab") != 1)
				{
					// Single crab, keyed by Crab. It is reachable only when the Twincrabs key is
					// absent, because only then is the single crab spawned.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstancecrabInfo = (Transform)Instantiate(crabInfo,currentPosition, Quaternion.identity);
						
						InstancecrabInfo.position = new Vector3(InstancecrabInfo.position.x,InstancecrabInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okCrabButton")
				{
					
					// Marks the single crab as chosen.
					PlayerPrefs.SetInt("Crab",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstancecrabPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstancecrabPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
						numberOfPetsChosen = numberOfPetsChosen + 1;
						
						menuWindowOpen = false;
						Destroy(InstancecrabInfo.gameObject);
						Destroy(InstancecrabPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "CrabCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstancecrabInfo.gameObject);
				}

				
					#endregion

				#region TwinCrabs

				else if(hit.transform.tag == "twincrab" && PlayerPrefs.GetInt("Twincrabs") != 1)
				{
					// Twin crabs, keyed by Twincrabs and by the twincrab, okTwincrab and
					// twincrabCancelButton tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						Instancecrab2Info = (Transform)Instantiate(crab2Info,currentPosition, Quaternion.identity);
						
						Instancecrab2Info.position = new Vector3(Instancecrab2Info.position.x,Instancecrab2Info.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okTwincrab")
				{
					
					// One flag covers both crabs.
					PlayerPrefs.SetInt("Twincrabs",1);
					
					// Four markers in all: one in front of each crab (local z -1) here and below,
					// then one behind each crab (local z +1).
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = Instancecrab2Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = Instancecrab3Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = Instancecrab2Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = Instancecrab3Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					PlayerPrefs.Save();
						// The pair counts as one pet toward the cap.
						numberOfPetsChosen = numberOfPetsChosen + 1;
					
						menuWindowOpen = false;
						Destroy(Instancecrab2Info.gameObject);
						// Both colliders go, so neither crab can reopen the window.
						Destroy(Instancecrab2Prefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
						Destroy(Instancecrab3Prefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "twincrabCancelButton")
				{
					menuWindowOpen = false;
					Destroy(Instancecrab2Info.gameObject);
				}
					#endregion
				
					#region Seahorse

				else if(hit.transform.tag == "seahorse" && PlayerPrefs.GetInt("Seahorse") != 1)
				{
					// Seahorse, keyed by Seahorse and by the okSeahorseButton and
					// SeahorseCancelButton tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstanceseahorseInfo = (Transform)Instantiate(seahorseInfo,currentPosition, Quaternion.identity);
						
						InstanceseahorseInfo.position = new Vector3(InstanceseahorseInfo.position.x,InstanceseahorseInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okSeahorseButton")
				{
					
					// Marks the seahorse as chosen.
					PlayerPrefs.SetInt("Seahorse",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceSeahorsePrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceSeahorsePrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
						numberOfPetsChosen = numberOfPetsChosen + 1;
						menuWindowOpen = false;
						Destroy(InstanceseahorseInfo.gameObject);
						Destroy(InstanceSeahorsePrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "SeahorseCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceseahorseInfo.gameObject);
				}
					
					#endregion
				#region GoldFish

				else if(hit.transform.tag == "goldfish" && PlayerPrefs.GetInt("Goldfish") != 1)
				{
					// Goldfish, keyed by Goldfish and by the okGoldButton and GoldFishCancelButton
					// tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstancegoldfishInfo = (Transform)Instantiate(goldfishInfo,currentPosition, Quaternion.identity);
						
						InstancegoldfishInfo.position = new Vector3(InstancegoldfishInfo.position.x,InstancegoldfishInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okGoldButton")
				{
					
					PlayerPrefs.SetInt("Goldfish",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstancegoldFishPrefab;
					
					// The goldfish markers sit farther from the pet than the others: the net local
					// positions are (0, 0, -2) here and (0, 0, 2) below.
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -2);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstancegoldFishPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 2);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
						numberOfPetsChosen = numberOfPetsChosen + 1;
						menuWindowOpen = false;
						Destroy(InstancegoldfishInfo.gameObject);
						Destroy(InstancegoldFishPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "GoldFishCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstancegoldfishInfo.gameObject);
				}
				#endregion

					#region AngelFish

				else if(hit.transform.tag == "angel" && PlayerPrefs.GetInt("Angelfish") != 1)
				{
					// Angel fish, keyed by Angelfish and by the angel, okAngelButton and
					// AngelFishCancelButton tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstanceangelInfo = (Transform)Instantiate(angelInfo,currentPosition, Quaternion.identity);
						
						InstanceangelInfo.position = new Vector3(InstanceangelInfo.position.x,InstanceangelInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okAngelButton")
				{
					
					PlayerPrefs.SetInt("Angelfish",1);
					
					// Here the save comes right after the flag is set. No other preference is
					// written later in this branch, so the order gives the same stored result as
					// the other branches.
					PlayerPrefs.Save();
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceAngelFishPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceAngelFishPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
				
						numberOfPetsChosen = numberOfPetsChosen + 1;
						menuWindowOpen = false;
						Destroy(InstanceangelInfo.gameObject);
						Destroy(InstanceAngelFishPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "AngelFishCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceangelInfo.gameObject);
				}
					#endregion
				
				
					#region EelFish

				else if(hit.transform.tag == "eal" && PlayerPrefs.GetInt("Eel") != 1)
				{
					// Eel, matched by the tags eal, okEelBUtton and EelCancelButton exactly as
					// spelled, and keyed by Eel.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstanceeelInfo = (Transform)Instantiate(eelInfo,currentPosition, Quaternion.identity);
						
						InstanceeelInfo.position = new Vector3(InstanceeelInfo.position.x,InstanceeelInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okEelBUtton")
				{
					
					// Marks the eel as chosen.
					PlayerPrefs.SetInt("Eel",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceeelPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceeelPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
					
					
						numberOfPetsChosen = numberOfPetsChosen + 1;
						menuWindowOpen = false;
						Destroy(InstanceeelInfo.gameObject);
						Destroy(InstanceeelPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "EelCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceeelInfo.gameObject);
				}
					#endregion
					
					#region FatherfishCode

				else if(hit.transform.tag == "fatherfish" && PlayerPrefs.GetInt("Fatherfish") != 1)
				{
					// Father fish, keyed by Fatherfish and by the okFather and
					// FatherfishCancelButton tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstancefatherfishInfo = (Transform)Instantiate(fatherfishInfo,currentPosition, Quaternion.identity);
						
						InstancefatherfishInfo.position = new Vector3(InstancefatherfishInfo.position.x,InstancefatherfishInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okFather")
				{
					// Marks the father fish as chosen.
					PlayerPrefs.SetInt("Fatherfish",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceFatherfishPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceFatherfishPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
					
					numberOfPetsChosen = numberOfPetsChosen + 1;
					menuWindowOpen = false;
					Destroy(InstancefatherfishInfo.gameObject);
					Destroy(InstanceFatherfishPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "FatherfishCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstancefatherfishInfo.gameObject);
				}
				
					#endregion
					
					#region TwinHorsesCode

				else if(hit.transform.tag == "twinhorses" && PlayerPrefs.GetInt("Twinhorses") != 1)
				{
					// Twin horses, keyed by Twinhorses and by the okTwin and
					// TwinhorsesCancelButton tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstanceetwinhorsesInfo = (Transform)Instantiate(twinhorsesInfo,currentPosition, Quaternion.identity);
						
						InstanceetwinhorsesInfo.position = new Vector3(InstanceetwinhorsesInfo.position.x,InstanceetwinhorsesInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okTwin")
				{
					
					// One flag for both horses. The four markers below place one in front of each
					// horse at local z -1 and one behind each at local z +1.
					PlayerPrefs.SetInt("Twinhorses",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceTwinhorse1Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceTwinhorse2Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceTwinhorse1Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceTwinhorse2Prefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
					
					// The pair counts as one pet toward the cap.
					numberOfPetsChosen = numberOfPetsChosen + 1;
					menuWindowOpen = false;
					Destroy(InstanceetwinhorsesInfo.gameObject);
					// Both horses lose their collider, so neither one reopens the window.
					Destroy(InstanceTwinhorse1Prefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
					Destroy(InstanceTwinhorse2Prefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "TwinhorsesCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstanceetwinhorsesInfo.gameObject);
				}
				
					#endregion
					
					#region ArmorTurtle

				else if(hit.transform.tag == "armorturtle" && PlayerPrefs.GetInt("ArmorTurtle") != 1)
				{
					// Armor turtle, keyed by ArmorTurtle and by the okArmor and
					// ArmorturtleCancelButton tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstancearmorTurtleInfo = (Transform)Instantiate(armorTurtleInfo,currentPosition, Quaternion.identity);
						
						InstancearmorTurtleInfo.position = new Vector3(InstancearmorTurtleInfo.position.x,InstancearmorTurtleInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okArmor")
				{
					// Marks the armor turtle as chosen.
					PlayerPrefs.SetInt("ArmorTurtle",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceArmorturtlePrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceArmorturtlePrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
					
					numberOfPetsChosen = numberOfPetsChosen + 1;
					menuWindowOpen = false;
					Destroy(InstancearmorTurtleInfo.gameObject);
					Destroy(InstanceArmorturtlePrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "ArmorturtleCancelButton")
				{
					menuWindowOpen = false;
					Destroy(InstancearmorTurtleInfo.gameObject);
				}

					#endregion

				#region DiamondFish

				else if(hit.transform.tag == "diamondfish" && PlayerPrefs.GetInt("Diamondfish") != 1)
				{
					// Diamond fish, keyed by Diamondfish and by the okDiamond and
					// DiamondfishCancelBuyButton tags.
					if(menuWindowOpen == false && numberOfPetsChosen != totalPetsAllowed)
					{
						
						menuWindowOpen = true;
						currentPosition = new Vector3(0.5f,0.5f);
						
						
						currentPosition = Camera.main.ViewportToWorldPoint(currentPosition);
						
						InstancediamondfisInfo = (Transform)Instantiate(diamondfisInfo,currentPosition, Quaternion.identity);
						
						InstancediamondfisInfo.position = new Vector3(InstancediamondfisInfo.position.x,InstancediamondfisInfo.position.y,-3);
					}
				}
				else if(hit.transform.tag == "okDiamond")
				{
					// Marks the diamond fish as chosen.
					PlayerPrefs.SetInt("Diamondfish",1);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceDiamondfishPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, -1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
					
					InstancechosenPetSpriteGreen = (Transform)Instantiate(chosenPetSpriteGreen,currentPosition, Quaternion.identity);
					
					InstancechosenPetSpriteGreen.parent = InstanceDiamondfishPrefab;
					
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, InstancechosenPetSpriteGreen.localPosition.y, 1);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(InstancechosenPetSpriteGreen.localPosition.x, 0, InstancechosenPetSpriteGreen.localPosition.z);
					InstancechosenPetSpriteGreen.localPosition = new Vector3(0, InstancechosenPetSpriteGreen.localPosition.y, InstancechosenPetSpriteGreen.localPosition.z);
				
					PlayerPrefs.Save();
					
					numberOfPetsChosen = numberOfPetsChosen + 1;
					menuWindowOpen = false;
					Destroy(InstancediamondfisInfo.gameObject);
					Destroy(InstanceDiamondfishPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				}
				else if(hit.transform.tag == "DiamondfishCancelBuyButton")
				{
					menuWindowOpen = false;
					Destroy(InstancediamondfisInfo.gameObject);
				}
				
					#endregion

				
				#endregion
			}
		}
	}
	
	/// <summary>
	/// Spawns the back and ok buttons and then one instance for each unlocked pet at a fixed
	/// viewport spot, with z 0. For each pet block that destroys the first BoxCollider in the new
	/// instance's hierarchy, that pet stays unclickable until Start adds a collider. Start is the
	/// only caller here, and it needs every Instance field assigned before its collider block runs.
	/// </summary>
	public virtual void SetUpPetMenu()
	{
		//Instantiate backbutton
		Vector2 currentPosition1 = new Vector2(0.5f,0.5f);
		
		// The back button goes at viewport (0.1, 0.1), near the lower left. Storing into a Vector2
		// drops z.
		currentPosition1 = new Vector3(0.1f,0.1f);
		// The Vector2 converts to a Vector3 with z 0 for the call, and the result is cut back to x
		// and y. The real depth is set on the instance afterwards.
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		instancebackButton = (Transform)Instantiate(backButton,currentPosition1, Quaternion.identity);
		
		// z -3 keeps the back button in front of the pets.
		instancebackButton.position = new Vector3(instancebackButton.position.x,instancebackButton.position.y,-3);
		
		//instantiate ok button
		
		currentPosition1 = new Vector3(0.9f,0.1f);
		
		// The ok button goes at viewport (0.9, 0.1), near the lower right.
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		instanceokButton = (Transform)Instantiate(okButton,currentPosition1, Quaternion.identity);
		
		// Same button depth as the back button.
		instanceokButton.position = new Vector3(instanceokButton.position.x,instanceokButton.position.y,-3);
		
		
#region UnlockPetCOde		
		//instantiate Father
		if(PlayerPrefs.HasKey("Fatherfish"))
		{
			
			
		// Father fish spot in viewport units: 53.4% across, about 51% up.
		currentPosition1 = new Vector2(0.534f,0.51233f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
				
		InstanceFatherfishPrefab = (Transform)Instantiate(FatherfishPrefab, currentPosition1, Quaternion.identity);
		// Every pet is placed at z 0, between the background at 10 and the windows at -3.
		InstanceFatherfishPrefab.position = new Vector3(InstanceFatherfishPrefab.position.x, InstanceFatherfishPrefab.position.y, 0);
		// Object.Destroy takes effect at the end of the frame. Start adds a new BoxCollider on the
		// root in the same frame, and the pet ends up with only that one.
		Destroy(InstanceFatherfishPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		
		}
		
		
		//armorturle instantiation
		if(PlayerPrefs.HasKey("ArmorTurtle"))
		{
			
		// Armor turtle spot near the top right of the view.
		currentPosition1 = new Vector2(0.89654f,0.976f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		
		
		InstanceArmorturtlePrefab = (Transform)Instantiate(ArmorturtlePrefab,currentPosition1, Quaternion.identity);
		InstanceArmorturtlePrefab.position = new Vector3(InstanceArmorturtlePrefab.position.x, InstanceArmorturtlePrefab.position.y, 0);
		Destroy(InstanceArmorturtlePrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		
		}
		
		if(PlayerPrefs.HasKey("Twinhorses"))
		{
		
		// The twin horses stand a tenth of the view width apart at the same height.
		currentPosition1 = new Vector2(0.6f,0.67f);
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		InstanceTwinhorse1Prefab = (Transform)Instantiate(Twinhorse1Prefab,currentPosition1, Quaternion.identity);
		InstanceTwinhorse1Prefab.position = new Vector3(InstanceTwinhorse1Prefab.position.x, InstanceTwinhorse1Prefab.position.y, 0);
		
		
		currentPosition1 = new Vector2(0.7f,0.67f);
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		InstanceTwinhorse2Prefab = (Transform)Instantiate(Twinhorse2Prefab,currentPosition1, Quaternion.identity);
		InstanceTwinhorse2Prefab.position = new Vector3(InstanceTwinhorse2Prefab.position.x, InstanceTwinhorse2Prefab.position.y, 0);
		// Both horses start without their first collider; Start gives each one a new collider.
		Destroy(InstanceTwinhorse1Prefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		Destroy(InstanceTwinhorse2Prefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		}
		
		
		
		if(PlayerPrefs.HasKey("Diamondfish"))
		{
		// Diamond fish spot on the right side, about a third of the way up.
		currentPosition1 = new Vector2(0.92f,0.321f);
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		InstanceDiamondfishPrefab = (Transform)Instantiate(DiamondfishPrefab,currentPosition1, Quaternion.identity);
		InstanceDiamondfishPrefab.position = new Vector3(InstanceDiamondfishPrefab.position.x, InstanceDiamondfishPrefab.position.y, 0);
		Destroy(InstanceDiamondfishPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		}
		
		
		//Instantiate boat
		if(PlayerPrefs.HasKey("Boat"))
		{
		// The base boat appears only when neither upgrade key exists, so at most one boat tier is
		// on screen.
		if(!PlayerPrefs.HasKey("BoatLvl2") && !PlayerPrefs.HasKey("BoatLvl3"))
		{	
		// All three boat tiers share this spot. A y of 1.004 puts the pivot just past the top edge
		// of the view.
		currentPosition1 = new Vector2(0.01f,1.004f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		
		InstanceboatPrefab = (Transform)Instantiate(boatPrefab,currentPosition1, Quaternion.identity);
		InstanceboatPrefab.position = new Vector3(InstanceboatPrefab.position.x, InstanceboatPrefab.position.y, 0);
		Destroy(InstanceboatPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		}
		
		}
		//Instantiate boat
		if(PlayerPrefs.HasKey("BoatLvl2"))
		{
		// The level 2 boat is spawned only when there is no level 3 boat.
		if(!PlayerPrefs.HasKey("BoatLvl3"))
		{	
		currentPosition1 = new Vector2(0.01f,1.004f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		//boat2
		Instanceboat2Prefab = (Transform)Instantiate(boat2Prefab,currentPosition1, Quaternion.identity);
		Instanceboat2Prefab.position = new Vector3(Instanceboat2Prefab.position.x, Instanceboat2Prefab.position.y, 0);
		Destroy(Instanceboat2Prefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		}
		
		}
		
		// The level 3 boat has no further check, so it is spawned whenever its key exists.
		if(PlayerPrefs.HasKey("BoatLvl3"))
		{
					
		currentPosition1 = new Vector2(0.01f,1.004f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		//boat3
		Instanceboat3Prefab = (Transform)Instantiate(boat3Prefab,currentPosition1, Quaternion.identity);
		Instanceboat3Prefab.position = new Vector3(Instanceboat3Prefab.position.x, Instanceboat3Prefab.position.y, 0);
		Destroy(Instanceboat3Prefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
				
		}
		//Instantiate Eel
		if(PlayerPrefs.HasKey("Eel"))
		{
		// Eel spot on the lower right.
		currentPosition1 = new Vector2(0.87654f,0.22354f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		InstanceeelPrefab = (Transform)Instantiate(eelPrefab,currentPosition1, Quaternion.identity);
		InstanceeelPrefab.position = new Vector3(InstanceeelPrefab.position.x, InstanceeelPrefab.position.y, 0);
		Destroy(InstanceeelPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		}
		
		
		//instantiate crab
		if(PlayerPrefs.HasKey("Crab") && !PlayerPrefs.HasKey("Twincrabs"))
		{
		currentPosition1 = new Vector2(0.2f,0.1f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		InstancecrabPrefab = (Transform)Instantiate(crabPrefab,currentPosition1, Quaternion.identity);
		InstancecrabPrefab.position = new Vector3(InstancecrabPrefab.position.x, InstancecrabPrefab.position.y, 0);
		}
		
		if(PlayerPrefs.HasKey("Twincrabs"))
		{
			
			
		currentPosition1 = new Vector2(0.2f,0.1f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		Instancecrab2Prefab = (Transform)Instantiate(crab2Prefab,currentPosition1, Quaternion.identity);
		Instancecrab2Prefab.position = new Vector3(Instancecrab2Prefab.position.x, Instancecrab2Prefab.position.y, 0);
		
		// The second twin crab sits at the bottom centre, 0.3 of the view width to the right of
		// the first.
		currentPosition1 = new Vector2(0.5f,0.1f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		Instancecrab3Prefab = (Transform)Instantiate(crab3Prefab,currentPosition1, Quaternion.identity);
		Instancecrab3Prefab.position = new Vector3(Instancecrab3Prefab.position.x, Instancecrab3Prefab.position.y, 0);
		
		}
		
		//Instantiate turtle
		if(PlayerPrefs.HasKey("Turtle"))
		{
		// Turtle spot on the left, a little more than a quarter of the way up.
		currentPosition1 = new Vector2(0.3f,0.2833f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		InstanceturtlePrefab = (Transform)Instantiate(turtlePrefab,currentPosition1, Quaternion.identity);
		InstanceturtlePrefab.position = new Vector3(InstanceturtlePrefab.position.x, InstanceturtlePrefab.position.y, 0);
		Destroy(InstanceturtlePrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		}
		
		//Instatiate Seahorse
		if(PlayerPrefs.HasKey("Seahorse"))
		{
		// Seahorse spot near the left edge, high on the screen.
		currentPosition1 = new Vector2(0.0654f,0.765f);
		
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		InstanceSeahorsePrefab = (Transform)Instantiate(SeahorsePrefab,currentPosition1, Quaternion.identity);
		InstanceSeahorsePrefab.position = new Vector3(InstanceSeahorsePrefab.position.x, InstanceSeahorsePrefab.position.y, 0);
		Destroy(InstanceSeahorsePrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		}
		//Instantiate motherFish
		if(PlayerPrefs.HasKey("Motherfish"))
		{
		// Mother fish spot near the bottom right.
		currentPosition1 = new Vector2(0.7644f,0.123f);
		
						currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		InstanceMotherFishPrefab = (Transform)Instantiate(MotherFishPrefab,currentPosition1, Quaternion.identity);
		InstanceMotherFishPrefab.position = new Vector3(InstanceMotherFishPrefab.position.x, InstanceMotherFishPrefab.position.y, 0);
		Destroy(InstanceMotherFishPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		}
		//Instantiate Goldfish
		if(PlayerPrefs.HasKey("Goldfish"))
		{
		// Goldfish spot on the lower right, close to the mother fish.
		currentPosition1 = new Vector2(0.7f,0.21f);
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		InstancegoldFishPrefab = (Transform)Instantiate(goldFishPrefab,currentPosition1, Quaternion.identity);
		InstancegoldFishPrefab.position = new Vector3(InstancegoldFishPrefab.position.x, InstancegoldFishPrefab.position.y, 0);
		Destroy(InstancegoldFishPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		}
		//instantiate angel
		if(PlayerPrefs.HasKey("Angelfish"))
		{
		// Angel fish spot at the left edge, about 40% up.
		currentPosition1 = new Vector2(0.02f,0.4f);
		currentPosition1 = Camera.main.ViewportToWorldPoint(currentPosition1);
		
		InstanceAngelFishPrefab = (Transform)Instantiate(AngelFishPrefab,currentPosition1, Quaternion.identity);
		InstanceAngelFishPrefab.position = new Vector3(InstanceAngelFishPrefab.position.x, InstanceAngelFishPrefab.position.y, 0);
		Destroy(InstanceAngelFishPrefab.gameObject.GetComponentInChildren(typeof(BoxCollider)));
		}
		
		
#endregion		
	}
}
