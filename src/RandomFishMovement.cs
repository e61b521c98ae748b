/*
 * Drives one fish in a Unity scene: it wanders inside a band of the camera view, chases food it
 * touches while hungry, grows through five levels as it eats, drops coins on a timer once past
 * level 1, and dies when its hunger timer runs out. Update is the hub. Each frame it picks one of
 * three movement modes (food target, a deep-fish target set from outside, or random wander),
 * clamps the movement object to the bounds, counts hunger down and hands off to the animation,
 * coin and death methods. OnTriggerEnter supplies the food target and RandomlyMove supplies the
 * wander values. A static fish count is raised in Start and lowered in OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomFishMovement : MonoBehaviour {

	/// <summary>
	/// Delay in seconds before a queued RandomlyMove call fires, so roughly how often the wander
	/// direction and turn are re-rolled.
	/// </summary>
	public float randomRate = 1.0f;
	public float moveSpeed = 1.0f;
	/// <summary>
	/// Level from 1 to 5; it selects the hitbox shape, the base animator state, the coin type and
	/// the dead-fish prefab, and only those five values are handled.
	/// </summary>
	public int fishLevel;
	/// <summary>
	/// Food points eaten toward the next level, compared with levelUpLimit and reset to 0 on each
	/// level up.
	/// </summary>
	public int fishLevelUpCounter;
	private int foodLvl;
	private int hungerAddAmount;
	private int hungerLimit;
	private int hungerTimerLimit;
	private int fishLvlUpAmount;
	public int levelUpLimit;
	/// <summary>
	/// Seconds since the last coin; compared with randomCrap and reset to 0 by DropACoin.
	/// </summary>
	public float dropTimer;
	/// <summary>
	/// Current coin interval in seconds, rolled as a whole number from 15 to 29 because
	/// Random.Range is given two ints.
	/// </summary>
	public float randomCrap;	// tempt RANDOM

	public Transform prefabDiamondCoin;
	public Transform prefabPlatCoin;
	public Transform prefabGoldCoin;
	public Transform prefabSilverCoin;
	public Transform instanceCoin;

	public Transform targetFood;

	public bool haveTarget;

	public float turnSpeed = 0.1f;
	public int turnAngleLow = -5;
	public int turnAngleMax = 5;
	public Sprite newSprite;
	public Animator animationFish;

	/// <summary>
	/// Drops by one per second in Update and rises when food is eaten; the bands in
	/// ChangeHungerStateAnimation turn it into hunger, animation and death.
	/// </summary>
	public float hungerTimer;
	public bool hungry;
	public bool shallRotate = true;
	public Vector3 initialAngles;
	public Vector3 curAngels;

	public bool fishLvL5TimerStart = false;
	/// <summary>
	/// Seconds spent at level 5, read by DropACoinLvL5fish to decide how many diamond coins one
	/// drop gives.
	/// </summary>
	public float fishLvL5Timer;


	public Vector2 vector;	

	public Transform noobfishHitBox;			// tempt solution
	public Transform fishSpritePosition;	// tempt solution

	public Transform InstanceDeadFish;
	public Transform deadFishAnimation;
	public Transform deadFishLvl1Prefab;	// tempt
	public Transform deadFishLvl2Prefab;	// tempt
	public Transform deadFishLvl3Prefab;	// tempt
	public Transform deadFishLvl4Prefab;	// tempt
	public Transform deadFishLvl5Prefab;	// tempt

	public Transform infoPanel;
	public Transform InstanceinfoPanel;

	public Transform InstanceDeepfish;
	public bool withInReachOfDeepFish;
	/// <summary>
	/// Object that is translated and clamped to the bounds, while this transform is rotated and
	/// flipped; its position also places the death spawns.
	/// </summary>
	public Transform yourMovementObject;

	public AudioClip levelupSound;
	/// <summary>
	/// Coin spawn point, which Start moves to local y = -1.
	/// </summary>
	public Transform crapspot;


	public bool facedLeft;

	/// <summary>
	/// Holds the world-space bounds computed from viewport points in Start and changed per movement
	/// mode in Update.
	/// </summary>
	public MaxPosition MaxPosition;

	private int RandomX;
	private int RandomY;
	private int forrigeRandomX;
	private int randomRotate;










	// Use this for initialization
	public virtual void Start () {

		// Paired with the decrement in OnDestroy so the static count follows the number of live
		// fish.
		SpawnTheMenu.fishCount ++;
		fishLvL5TimerStart = false;

		// tempt: en mindre løsning!
		if (fishLevel == 2) {
			// A fish that starts at level 2 gets the same sprite offset and hitbox as one that
			// grows from level 1 to 2 in Update.
			fishSpritePosition.transform.localPosition = new Vector3(fishSpritePosition.transform.localPosition.x, 0.60768f, fishSpritePosition.transform.localPosition.z);
			((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center = new Vector3(((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.x, -0.5f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.z);
			((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size = new Vector3(1.2f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.y, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.z);
		}


		Debug.Log (SpawnTheMenu.fishCount);
		crapspot.localPosition = new Vector3(crapspot.localPosition.x, -1, crapspot.localPosition.z);
		withInReachOfDeepFish = false;

		vector = new Vector2 (0f, 0f);
		// The wander box runs from viewport x 0 to 0.98 and y 0.45 to 0.88, converted to world
		// coordinates here.
		vector = Camera.main.ViewportToWorldPoint (vector);
		MaxPosition.DownMaxPositionX = vector.x;

		vector = new Vector2 (0.98f, 0f);
		vector = Camera.main.ViewportToWorldPoint (vector);
		MaxPosition.UpMaxPositionX = vector.x;

		vector = new Vector2 (0f, 0.45f);
		vector = Camera.main.ViewportToWorldPoint (vector);
		MaxPosition.DownMaxPositionY = vector.y;

		vector = new Vector2 (0f, 0.88f);
		vector = Camera.main.ViewportToWorldPoint (vector);
		MaxPosition.UpMaxPositionY = vector.y;


		// Random facing
		int randomfacing = Random.Range(0,3);
		// Random.Range(0,3) yields 0, 1 or 2, so about one fish in three starts turned around;
		// rotating by PI about the Y axis mirrors the 2D sprite.
		if(randomfacing == 1){
			transform.RotateAround(Vector3.up,Mathf.PI);
		} 

		// The Animator found on this object or its children is driven every frame by
		// ChangeHungerStateAnimation.
		animationFish = GetComponentInChildren(typeof(Animator)) as Animator;

		randomCrap = Random.Range(15,30);

		// Keeps the movement object on the z = 0 plane; Update only translates it along its local
		// x.
		yourMovementObject.position = new Vector3(yourMovementObject.position.x, yourMovementObject.position.y, 0);
	}

	// Update is called once per frame
	public virtual void Update () {


		// Queues a RandomlyMove call every frame. When the first queued call fires after
		// randomRate seconds, it cancels all pending ones, so the wander values change roughly
		// once per randomRate rather than every frame.
		Invoke ("RandomlyMove", randomRate);		

		if(fishLvL5TimerStart)
			fishLvL5Timer += Time.deltaTime;


		// Mode priority: a food target wins over the deep fish, and random wander runs only when
		// neither is set.
		if (targetFood != null) {

			// delyen med altså lower boundry er i et endless rum!:


			vector = new Vector2 (0f, 0.45f);
			vector = Camera.main.ViewportToWorldPoint (vector);
			// The lower bound is put back to viewport 0.45 here because the deep-fish mode lowers
			// it to 0.1.
			MaxPosition.DownMaxPositionY = vector.y;

			


			// Chases food at three times the normal speed, moving this transform directly rather
			// than the movement object.
			transform.position = Vector3.MoveTowards (transform.position, targetFood.position, (moveSpeed * 3) * Time.deltaTime);		

			float foodDistance = Vector2.Distance (transform.position, targetFood.transform.position);

			// when food is close/at mouse
			if (foodDistance < 0.5f) {

				// The food is eaten once it is within 0.5 units, and the gain depends on the
				// foodLvl chosen in OnTriggerEnter.
				Destroy (targetFood.gameObject);



				haveTarget = false; // is eaten so no target

				// foodLvl 1 gives 10 hunger and 1 level point, 2 gives 15 and 2, and 3 gives 15
				// and 3; any other value reuses the previous amounts.
				if (foodLvl == 1) {
					hungerAddAmount = 10;
					fishLvlUpAmount = 1;
				} else if (foodLvl == 2) {
					hungerAddAmount = 15;
					fishLvlUpAmount = 2;
				} else if (foodLvl == 3) {
					hungerAddAmount = 15;
					fishLvlUpAmount = 3;
				}



				hungerTimer += hungerAddAmount;				// ændrer hungertimer og ændrer animation

				// Below level 5, a total over 40 is cut back to 30: 28 + 15 = 43 becomes 30, while
				// 28 + 10 = 38 stays. A level 5 fish is set to 400.
				if (hungerTimer > 40 && fishLevel != 5)
					hungerTimer = 30;
				else if (fishLevel == 5) {
					hungerTimer = 400;

				}




				// TJEKKER 1. HVIS FISK ER UNDER MAX OG DERMED SKAL OP!
				if (fishLevel < 5) {



					// Level points only build up below level 5.
					fishLevelUpCounter += fishLvlUpAmount;

					// The level branches below all test the old level because fishLevel is only
					// incremented after them, so exactly one runs per level up.
					if (fishLevelUpCounter >= levelUpLimit) {

						// HVIS C-FISK DA LVS UP TIL B-FISK!

						if (fishLevel == 1) {

							// fisk / sprite
							fishSpritePosition.transform.localPosition = new Vector3(fishSpritePosition.transform.localPosition.x, 0.60768f, fishSpritePosition.transform.localPosition.z);

							// fisk hitbox:			Y er vertical, Z siger hvor langt frem under TheTracker temp er!!
							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center = new Vector3 (((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.x, -0.5f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.z);
							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size = new Vector3 (1.2f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.y, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.z);


						}

						if (fishLevel == 2) {
							// Together with the +1 after the branches, the limit grows by 1 when
							// leaving level 1, by 4 when leaving level 2, and by 7 when leaving
							// level 3 or 4. For example, a limit of 5 at level 2 becomes 9.
							levelUpLimit += 3;

							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center = new Vector3 (((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.x, -0.4f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.z);
							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size = new Vector3 (1.4f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.y, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.z);
						}

						// HVIS B-FISK DA lVL OP TIL A FISK
						if (fishLevel == 3) {

							// fisk / sprite
							fishSpritePosition.transform.localPosition = new Vector3 (fishSpritePosition.transform.localPosition.x, 0.8126612f, fishSpritePosition.transform.localPosition.z);

							// hitbox Y height scale temp
							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center = new Vector3 (((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.x, -0.5f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.z);
							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center = new Vector3 (0.1f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.y, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.z);
							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size = new Vector3 (1.8f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.y, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.z);
							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size = new Vector3 (((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.x, 1.2f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.z);


							levelUpLimit += 6;
							fishLevelUpCounter = 0;

						}


						if (fishLevel == 4) {

							levelUpLimit += 6;

							// fisk / sprite
							fishSpritePosition.transform.localPosition = new Vector3 (fishSpritePosition.transform.localPosition.x, 1, fishSpritePosition.transform.localPosition.z);

							// hitbox

							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center = new Vector3 (((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.x, -0.6f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).center.z);
							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size = new Vector3 (2.3f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.y, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.z);
							((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size = new Vector3 (((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.x, 1.6f, ((BoxCollider)noobfishHitBox.transform.GetComponent (typeof(BoxCollider))).size.z);
						}


						fishLevel++;



						if (fishLevel == 5) {
							
							// The PlayerPrefs key only serves as a flag, so the info panel appears
							// the first time any fish reaches level 5 while that key is not yet
							// stored.
							if(!PlayerPrefs.HasKey("InfoPanelLvL5fish")){

								PlayerPrefs.SetString("InfoPanelLvL5fish", string.Empty);

								// viser panel
								vector = new Vector3 (0.5f, 0.5f);
								vector = Camera.main.ViewportToWorldPoint (vector);
								InstanceinfoPanel = Instantiate (infoPanel, vector, Quaternion.identity) as Transform;
								// The panel sits at the view centre, pulled to z = -7. Setting
								// Time.timeScale to 0 then halts every Time.deltaTime-based step
								// here, including movement, hunger and coin timers, until the time
								// scale is raised again.
								InstanceinfoPanel.position = new Vector3 (InstanceinfoPanel.position.x, InstanceinfoPanel.position.y, -7);


								// stopper tiden og det hele, så man har tid til at læse!
								Time.timeScale = 0;
							}

							// gør sej op mæssigt
							hungerTimer = 400;
							// Starts the level 5 clock that DropACoinLvL5fish reads to scale its
							// drops.
							fishLvL5TimerStart = true;


						}

						AudioSource.PlayClipAtPoint (levelupSound, transform.position);

						levelUpLimit += 1;				// fordi level 5 = 15, skal lvl 6 = 16 så det ikke bare dropper floods
						fishLevelUpCounter = 0;


					}
				}

			}


		} else if (InstanceDeepfish) {
			// delyen med altså lower boundry er i et endless rum!:
			vector = new Vector2 (0f, 0.1f);
			vector = Camera.main.ViewportToWorldPoint (vector);
			// While heading to the deep fish, the lower bound drops to viewport 0.1 so the fish
			// can leave the usual band.
			MaxPosition.DownMaxPositionY = vector.y;

			vector = new Vector2 (InstanceDeepfish.transform.position.x, InstanceDeepfish.transform.position.y);

			// vector is a Vector2, so the target z is 0. The fish moves at 1.4 times normal speed
			// and destroys its own GameObject once within 1 unit.
			transform.position = Vector3.MoveTowards (transform.position, vector, (moveSpeed * 1.4f) * Time.deltaTime);

			float dis = Vector2.Distance(transform.position, InstanceDeepfish.transform.position);
			Debug.Log (dis);
			if (dis <= 1) 
				Destroy (this.gameObject);

		} else {


			// delyen med altså lower boundry er i et endless rum!:
			vector = new Vector2 (0f, 0.45f);
			vector = Camera.main.ViewportToWorldPoint (vector);
			MaxPosition.DownMaxPositionY = vector.y;

			// Wander mode has no food target, so OnTriggerEnter may take a new one.
			haveTarget = false;

			// RandomX is 1 or 2, so the movement object moves along its local x at one or two
			// times moveSpeed. This transform turns at randomRotate times turnSpeed degrees per
			// second.
			yourMovementObject.Translate(new Vector3(RandomX,0,0) * moveSpeed * Time.deltaTime);
			transform.Rotate(new Vector3(0,0,randomRotate) * turnSpeed * Time.deltaTime);
		}
			



		// Bounds are checked on the movement object with a 0.3 unit margin at the sides and top;
		// touching either side flips the fish around the Y axis and records which way it faces.
		if (yourMovementObject.transform.position.x > (MaxPosition.UpMaxPositionX - 0.3f)) {
			
			yourMovementObject.transform.position = new Vector3(MaxPosition.UpMaxPositionX - 0.3f, yourMovementObject.transform.position.y, yourMovementObject.transform.position.z);


			transform.RotateAround(Vector3.up,Mathf.PI);	//Need to rotate around the Y axis to flip a 2d object
			facedLeft = true;

		} else if (yourMovementObject.transform.position.x < (MaxPosition.DownMaxPositionX +0.3f)) {

			yourMovementObject.transform.position = new Vector3(MaxPosition.DownMaxPositionX + 0.3f, yourMovementObject.transform.position.y, yourMovementObject.transform.position.z);

			facedLeft = false;

			transform.RotateAround(Vector3.up,Mathf.PI);
		} 

		if (yourMovementObject.transform.position.y > (MaxPosition.UpMaxPositionY - 0.3f)) {
			
			yourMovementObject.transform.position = new Vector3(yourMovementObject.transform.position.x, MaxPosition.UpMaxPositionY - 0.3f, yourMovementObject.transform.position.z);

			// At the top edge the turn range becomes -40 to -1 and at the bottom 0 to 39, since
			// the int max of Random.Range is exclusive, so the fish steers back inward. Elsewhere
			// the range is -4 to 4.
			turnAngleMax = 0;
			turnAngleLow = -40;

		} else if (yourMovementObject.transform.position.y < (MaxPosition.DownMaxPositionY)) {

			yourMovementObject.transform.position = new Vector3(yourMovementObject.transform.position.x, MaxPosition.DownMaxPositionY, yourMovementObject.transform.position.z);

			turnAngleLow = 0;
			turnAngleMax = 40;

		} else
		{
			turnAngleLow = -4;
			turnAngleMax = 5;
		}



		// CHANGES SPRITE DEPENDING ON LEVEL!
		hungerTimer -= Time.deltaTime;


		// Each level passes an even animator state (0, 2, 4, 6, 8), and ChangeHungerStateAnimation
		// adds 1 for the very hungry state. Levels 2 to 4 drop silver, gold and platinum coins
		// whenever dropTimer reaches randomCrap.
		if(fishLevel == 1){
			ChangeHungerStateAnimation (0);
		}else if (fishLevel == 2){
			ChangeHungerStateAnimation (2);

			dropTimer += Time.deltaTime;
			if(dropTimer >= randomCrap){
				DropACoin(prefabSilverCoin);
			}
		}else if(fishLevel == 3){
			ChangeHungerStateAnimation (4);

			dropTimer += Time.deltaTime;
			if(dropTimer >= randomCrap){
				DropACoin(prefabGoldCoin);
			}
		}else if(fishLevel == 4){
			ChangeHungerStateAnimation (6);

			dropTimer += Time.deltaTime;
			if(dropTimer >= randomCrap){
				DropACoin(prefabPlatCoin);
			}
		}



		else if(fishLevel == 5){
			ChangeHungerStateAnimation (8);


			dropTimer += Time.deltaTime;

			// The coroutine's first DropACoin resets dropTimer before any yield, so next frame's
			// check fails and only one coroutine starts per interval.
			if(dropTimer >= randomCrap){

				// opdeler dem
				StartCoroutine(DropACoinLvL5fish(prefabDiamondCoin));

			}
		}


	}


	/// <summary>
	/// Maps hungerTimer to the animator state and the hungry flag. Above 20: base state, not
	/// hungry. Over 14 up to 20: base state but hungry, so food is taken. Over 0 up to 14: next
	/// state and hungry. At 0 or below the fish dies. For example, at level 3 with 10 seconds left
	/// the state is 5.
	/// </summary>
	public virtual void ChangeHungerStateAnimation (int fishState){
		if (hungerTimer <= 30 && hungerTimer > 20) {

			animationFish.SetInteger ("Hungerstate", fishState);

			hungry = false;

		} else if (hungerTimer > 30) {

			animationFish.SetInteger ("Hungerstate", fishState);

			hungry = false;

		} else if (hungerTimer <= 20  && hungerTimer > 14 ) {
			animationFish.SetInteger ("Hungerstate", fishState);

			hungry = true;

		} else if (hungerTimer <= 14 && hungerTimer > 0) {

			animationFish.SetInteger ("Hungerstate", fishState+1);

			hungry = true;

		} else if (hungerTimer <= 0) {

			// Both death spawns read yourMovementObject.position, which is still valid because
			// Unity's Destroy takes effect at the end of the frame.
			spawnDeathAnimation ();

			Destroy(yourMovementObject.gameObject);

			// temp and else fucks with the level of fish, which then siir KeepPosition
			spawnDeadFish();
		}
	}


	// === CHANGE RANDOM ===
	// The methods that defines random movement
	public virtual void RandomlyMove()
	{
		forrigeRandomX = RandomX;
		// Random.Range with ints excludes the max, so RandomX is 1 or 2 and randomRotate runs from
		// turnAngleLow to turnAngleMax - 1.
		RandomX = Random.Range(1, 3);

		randomRotate = Random.Range(turnAngleLow, turnAngleMax);



		RandomY = Random.Range (-2, 2);
		// Removes every RandomlyMove call still queued by Update, so only one roll happens per
		// delay.
		CancelInvoke("RandomlyMove");
	}


	// when touching food
	public virtual void OnTriggerEnter(Collider other)
	{
		// food lvl 1 drops regular food
		if (other.gameObject.tag == "food" && hungry) {
			
			// Only a hungry fish without a target takes food, and the tag decides foodLvl. The
			// first food touched stays the target until it is eaten or leaves the trigger.
			if (haveTarget == false) {
				foodLvl = 1;
				targetFood = other.gameObject.transform;
				haveTarget = true;
			}

			// food lvl 2 drops lvl 2 food
		} else if (other.gameObject.tag == "food2" && hungry) {
			
			if (haveTarget == false) {
				foodLvl = 2;
				targetFood = other.gameObject.transform;
				haveTarget = true;
			}


			// food lvl 3 drops lag 3 food
		} else if (other.gameObject.tag == "food3" && hungry) {
			
			if (haveTarget == false) {
				foodLvl = 3;
				targetFood = other.gameObject.transform;
				haveTarget = true;
			}
		}
	}


	// fjerner targetFood!, hvis fiskmajs kommer ud fra hungerTimeren
	public virtual void OnTriggerExit(Collider other){

		// Clears the target only when the collider leaving is the one being chased; Update then
		// falls back to deep-fish or wander mode.
		if (other.gameObject.transform == targetFood) {
			
			targetFood = null;
			haveTarget = false;
		}
	}



	// === ANIMATION SPAWNS COIN ===
	public virtual void DropACoin(Transform prefab)
	{
		Vector2 crapspotPos = new Vector2 (crapspot.position.x, crapspot.position.y);

		// The coin spawns at the spawn point's x and y and is moved to z = -7. Rerolling the
		// interval and zeroing the timer makes each call start a fresh wait.
		instanceCoin = Instantiate (prefab, crapspotPos, Quaternion.identity) as Transform;

		instanceCoin.position = new Vector3 (instanceCoin.position.x, instanceCoin.position.y, -7);

		randomCrap = Random.Range (15, 30);
		dropTimer = 0;
	}
		
	public virtual IEnumerator DropACoinLvL5fish(Transform prefab){
		
		// Under 150 seconds at level 5, one coin is dropped. From 150 to 350 seconds, two coins
		// are dropped half a second apart. Past 350 seconds, three coins are dropped.
		if (fishLvL5Timer < 150) {
			DropACoin (prefab);

			// goes less time
		} else if (fishLvL5Timer >= 150 && fishLvL5Timer <= 350) {
			// Each coin in a burst resets dropTimer again, so the next wait counts from the last
			// coin. The half-second waits use scaled time and stop while timeScale is 0.
			for (int i = 0; i < 2; i++) {
				DropACoin (prefab);
				yield return new WaitForSeconds (0.5f);
			}
			// goes less time
		} else if (fishLvL5Timer >= 220) {
			for (int i = 0; i < 3; i++) {
				DropACoin (prefab);
				yield return new WaitForSeconds (0.5f);
			}
		}
	}
		


	public virtual int getFishLevel(){
		return fishLevel;
	}

	public virtual void setFishLevel(int lvl){
		fishLevel = lvl;
	}

	public virtual void setLevelUpLimit(int limit){
		levelUpLimit = limit;
	}


	public virtual void OnDestroy(){

		// Balances the increment in Start whenever this object is destroyed, including the
		// deep-fish catch.
		SpawnTheMenu.fishCount --;
		Debug.Log (SpawnTheMenu.fishCount);
	}

	public virtual void spawnDeathAnimation(){

		// Only the movement object's x and y are used, so the animation spawns at z = 0.
		Vector2 deadPosition = new Vector2 (yourMovementObject.position.x, yourMovementObject.position.y);
		Instantiate(deadFishAnimation, deadPosition, Quaternion.identity);
	}


	// spawns fish, when it's dead as normal ded assets for better changes
	public virtual void spawnDeadFish(){

		Vector2 deadPosition = new Vector2 (yourMovementObject.position.x, yourMovementObject.position.y);

		// Each level from 1 to 5 spawns its own dead-fish prefab at the same spot, kept in
		// InstanceDeadFish.
		if(fishLevel == 1)
			InstanceDeadFish = Instantiate (deadFishLvl1Prefab, deadPosition, Quaternion.identity) as Transform;
		else if (fishLevel == 2)
			InstanceDeadFish = Instantiate (deadFishLvl2Prefab, deadPosition, Quaternion.identity) as Transform;
		else if (fishLevel == 3)
			InstanceDeadFish = Instantiate (deadFishLvl3Prefab, deadPosition, Quaternion.identity) as Transform;
		else if (fishLevel == 4)
			InstanceDeadFish = Instantiate (deadFishLvl4Prefab, deadPosition, Quaternion.identity) as Transform;
		else if (fishLevel == 5)
			InstanceDeadFish = Instantiate (deadFishLvl5Prefab, deadPosition, Quaternion.identity) as Transform;
	}


	public virtual void setMoveToDeepFishMovement(Transform deepfish){
		
		// Once set, Update steers toward this object whenever there is no food target.
		InstanceDeepfish = deepfish;

	}


}
