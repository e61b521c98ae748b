/*
 * Drives a shark enemy that wanders with random speed and tilt until a fish tagged NoobFish enters
 * its trigger. It then chases that fish at four times its move speed and eats it once within 0.4
 * units. Eating starts a cooldown during which OnTriggerEnter ignores new fish; Update counts it
 * down and clears it. Start sets world bounds from viewport fractions, a random facing and the
 * health bar's pixel size. Update clamps the movement object and steers the turn range, and OnGUI
 * draws the bar that the damage methods shrink.
 */
using UnityEngine;
using System;

[Serializable]
public class Shark : MonoBehaviour
{
	public AudioClip enemyDeadSound;

	public Transform yourMovementObject;
	public Transform sharkmouth;
	public Transform eateffect;

	/// <summary>
	/// True from eating until cooldownCountDown reaches cooldownLimit; while true, no new target is
	/// taken.
	/// </summary>
	public bool cooldown = false;
	/// <summary>
	/// Grows every frame, but is reset only when the shark eats and when an active cooldown ends.
	/// </summary>
	public float cooldownCountDown;
	public float cooldownLimit;

	public Transform hpbarpos;
	public float randomRate = 1.0f;
	public float moveSpeed = 1.0f;
	public float turnSpeed = 0.2f;
	public float randomRotate = 0f;
	public int turnAngleLow = -5;
	public int turnAngleMax = 5;
	private int dmgTaken;

	public Transform gameoverScreen;
	public Transform InstancegameoverScreen;
	public Transform gameOverMenu;
	public Transform InstancevictorygameOverMenu;

	public Transform prefabSharkDeadEffect;

	// Bepaal hoe fish eruit ziet
	public int fishLevel;
	public int fishLevelUpCounter;
	public int levelUpLimit;

	/// <summary>
	/// A float, so the armor multiplier can leave fractions; for example, 5 becomes 4.
	/// </summary>
	public float sharkHealth; // life
	public Transform targetFish;
	/// <summary>
	/// Guards OnTriggerEnter, so a target already held is not replaced.
	/// </summary>
	public bool haveTarget;
	public Sprite newSprite;
	public Animator animationShark;

	public MaxPosition MaxPosition;
	int RandomX;
	int RandomY;



	public float barDisplay = 0;
	public Vector2 size;
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Vector2 screenPos;
	
	/// <summary>
	/// Percent of the bar per health point: 100 divided by the starting health after any armor
	/// reduction.
	/// </summary>
	public float lifePercentPerDmg;
	public Vector2 lifeleft;
	public Vector2 HPbarSizeX;
	public float HPbarSize;


	// Use this for initialization
	public void Start ()
	{
		// Health is reduced before lifePercentPerDmg is derived, so the bar empties exactly at
		// zero health.
		if ((PlayerPrefs.GetInt("ArmorTurtle") == 1))
			sharkHealth *= 0.8f;

		cooldown = false;
		lifePercentPerDmg = 100/sharkHealth;
		dmgTaken = 1;

		// The bounds are 10% and 90% of the view width and 3% and 80% of its height, fixed at
		// Start.
		Vector2 max = new Vector2(0.1f, 0);
		max = Camera.main.ViewportToWorldPoint(max);
		MaxPosition.DownMaxPositionX = max.x;

		max = new Vector2(0.9f, 0);
		max = Camera.main.ViewportToWorldPoint(max);
		MaxPosition.UpMaxPositionX = max.x;


		max = new Vector2(0, 0.03f);
		max = Camera.main.ViewportToWorldPoint(max);
		MaxPosition.DownMaxPositionY = max.y;

		
		max = new Vector2(0, 0.8f);
		max = Camera.main.ViewportToWorldPoint(max);
		MaxPosition.UpMaxPositionY = max.y;

		// The integer range excludes 2, so side is 0 or 1, giving an even chance of starting
		// flipped to face the other way.
		int side = UnityEngine.Random.Range(0, 2);
		if(side == 1)
			transform.RotateAround(Vector3.up, Mathf.PI);


		// de HP van de shark hieronder
		Vector2 screenOrigin = new Vector2(0, 0);
		// screenOrigin projects the value HPbarSizeX holds before it is replaced by the projected
		// bounds size. The x difference becomes HPbarSize, which OnGUI halves to centre the bar.
		screenOrigin = Camera.main.WorldToScreenPoint(HPbarSizeX);
		HPbarSizeX = hpbarpos.renderer.bounds.size;
		HPbarSizeX = Camera.main.WorldToScreenPoint(HPbarSizeX);
		HPbarSize = HPbarSizeX.x - screenOrigin.x; 

		// Kijkt naar een component genaamd animator in de shark
		animationShark = (Animator)GetComponentInChildren(typeof(Animator));

		// Viewport to world to screen gives a bar 8% of the view wide and 2% high, starting full.
		size = new Vector3(0.08f,0.02f);
		size = Camera.main.ViewportToWorldPoint(size);
		size = Camera.main.WorldToScreenPoint(size);
		lifeleft.x = size.x;
	}

	public void OnGUI()
	{
		// draw the background:
		GUI.BeginGroup(new Rect(screenPos.x - HPbarSize / 2, Camera.main.pixelHeight - screenPos.y, size.x, size.y));
		GUI.DrawTexture(new Rect(0, 0, size.x, size.y), progressBarEmpty, ScaleMode.StretchToFill, false);

		// draw the filled-in part:
		GUI.BeginGroup(new Rect(0, 0, lifeleft.x, size.y));
		GUI.DrawTexture(new Rect(0, 0, size.x, size.y), progressBarFull, ScaleMode.StretchToFill, false);
		GUI.EndGroup();

		GUI.EndGroup();
	}
	
	// Update is called once per frame
	public void Update ()
	{
		screenPos	= Camera.main.WorldToScreenPoint(hpbarpos.position);

		// The first queued call to fire cancels the rest, so values are re-rolled about once per
		// randomRate seconds.
		Invoke("RandomlyMove", randomRate);

		cooldownCountDown += Time.deltaTime;
		if(cooldownCountDown >= cooldownLimit)
		if(cooldown)
		{
			cooldownCountDown = 0;
			cooldown = false;
		}


		// Unity's == null is also true once the fish has been destroyed, so after eating Update
		// falls back to wandering.
		if(targetFish != null)
		{
			// Makes Sure the Fish wil follow the fish
			transform.position = Vector3.MoveTowards(transform.position, targetFish.position, moveSpeed*4*Time.deltaTime);
			transform.Rotate(new Vector3(0,0,randomRotate)*(turnSpeed*Time.deltaTime)); 
			// The distance uses only x and y, so a difference in depth does not stop the bite.
			float distanceToTarget = Vector2.Distance(this.transform.position , this.targetFish.transform.position);

			if(distanceToTarget < 0.4f)
			{
				// The eat sound plays at the world point under the viewport centre, not at the
				// shark.
				Vector3 eatSoundPosition = new Vector3(0.5f, 0.5f, 0);
				eatSoundPosition.z = -6.5f;
				eatSoundPosition = Camera.main.ViewportToWorldPoint(eatSoundPosition);
				AudioSource.PlayClipAtPoint(enemyDeadSound, eatSoundPosition);
				cooldown = true;
				// The counter keeps growing outside a cooldown, so without this reset a counter
				// already past cooldownLimit would end the new cooldown on the next frame.
				cooldownCountDown = 0;
				Destroy(targetFish.gameObject);
				Instantiate(eateffect, sharkmouth.position, Quaternion.identity);
				haveTarget = false;
			}

		}
		else
		{
			haveTarget = false;
			yourMovementObject.Translate(new Vector2(RandomX,0)*moveSpeed*Time.deltaTime);
			transform.Rotate(new Vector3(0,0,randomRotate)*(turnSpeed*Time.deltaTime)); // rotate(z as)
		}

		// At a side wall, x is pinned to the bound and the shark turns half a turn about world up,
		// with the angle in radians.
		if(yourMovementObject.transform.position.x >= MaxPosition.UpMaxPositionX)
		{
			Vector3 temp = yourMovementObject.transform.position;
			temp.x = MaxPosition.UpMaxPositionX;
			yourMovementObject.transform.position = temp;
			transform.RotateAround(Vector3.up, Mathf.PI);
		}
		else if(yourMovementObject.transform.position.x <= MaxPosition.DownMaxPositionX)
		{
			Vector3 temp = yourMovementObject.transform.position;
			temp.x = MaxPosition.DownMaxPositionX;
			yourMovementObject.transform.position = temp;
			transform.RotateAround(Vector3.up, Mathf.PI);
		}

		// At the top or bottom, the turn range only allows tilting back: the top rolls -30..-1,
		// the bottom 0..29 and the middle -15..14, because the integer Range excludes its maximum.
		if(yourMovementObject.transform.position.y >= MaxPosition.UpMaxPositionY)
		{
			Vector3 temp = yourMovementObject.transform.position;
			temp.y = MaxPosition.UpMaxPositionY;
			yourMovementObject.transform.position = temp;
			turnAngleMax = 0;
			turnAngleLow = -30;
		}
		else if(yourMovementObject.transform.position.y <= MaxPosition.DownMaxPositionY)
		{
			Vector3 temp = yourMovementObject.transform.position;
			temp.y = MaxPosition.DownMaxPositionY;
			yourMovementObject.transform.position = temp;
			turnAngleLow = 0;
			turnAngleMax = 30;
		}
		else
		{
			turnAngleLow = -15;
			turnAngleMax = 15;
		}
	}

	public void RandomlyMove()
	{
		// The integer Range excludes its upper end, so RandomX is 1 or 2 and randomRotate takes
		// whole values from turnAngleLow to turnAngleMax minus one.
		RandomX = UnityEngine.Random.Range(1,3);
		randomRotate = UnityEngine.Random.Range(turnAngleLow, turnAngleMax);

		RandomY = UnityEngine.Random.Range(-2, 2);
		CancelInvoke("RandomlyMove");
		return;
	}
		
	public void OnTriggerEnter(Collider other) 
	{

		// A fish becomes the target only off cooldown and with no target held, so the first fish
		// to enter is chased.
		if((other.gameObject.tag == "NoobFish") && !cooldown && !haveTarget)
		{
			// Makes Sure the Fish wil follow Bigger fish objects
			targetFish = other.gameObject.transform;
			haveTarget = true;


		}

	}


	public void OnTriggerExit(Collider other) 
	{
		// Only the current target leaving the trigger ends the chase; other fish leaving are
		// ignored.
		if(other.gameObject.transform == targetFish)
		{
			targetFish = null;
			haveTarget = false;
		}
	}

	// Checks and Decreases HP of the Shark by 1
	public void decreaseHealthBy1()
	{
		// At zero health, the death effect spawns at the movement object, the clip plays and the
		// shark is destroyed. Destroy waits until the frame ends, so the bar still shrinks by
		// size.x * lifePercentPerDmg / 100; for example, 8 px for an 80 px bar and 10 health.
		sharkHealth = sharkHealth - 1;
		if(sharkHealth <= 0)
		{
			Vector2 deadPosition = new Vector2(yourMovementObject.position.x, this.yourMovementObject.position.y);
			Instantiate(prefabSharkDeadEffect, deadPosition , Quaternion.identity);
			AudioSource.PlayClipAtPoint(enemyDeadSound, this.transform.position);
			Destroy(this.gameObject);
		}
		lifeleft.x = lifeleft.x - (size.x * lifePercentPerDmg) / 100;

	}

	// Checks and Decreases HP of the Shark by 2
	public void decreaseHealthBy2()
	{
		// Two points of damage, so the bar loses twice the per-point share, 16 px in the same
		// example.
		sharkHealth = sharkHealth - 2;

		if(sharkHealth <= 0)
		{
			Vector2 deadPosition = new Vector2(yourMovementObject.position.x, this.yourMovementObject.position.y);
			Instantiate(prefabSharkDeadEffect, deadPosition , Quaternion.identity);
			AudioSource.PlayClipAtPoint(enemyDeadSound, this.transform.position);
			Destroy(this.gameObject);
		}
		lifeleft.x = lifeleft.x - 2*((size.x * lifePercentPerDmg) / 100);
	}

	// Checks and Decreases HP of the Shark by 3
	public void decreaseHealthBy3()
	{
		// Three points of damage, so the bar loses 24 px in the same example.
		sharkHealth = sharkHealth - 3;
		
		if(sharkHealth <= 0)
		{
			Vector2 deadPosition = new Vector2(yourMovementObject.position.x, this.yourMovementObject.position.y);
			Instantiate(prefabSharkDeadEffect, deadPosition , Quaternion.identity);
			AudioSource.PlayClipAtPoint(enemyDeadSound, this.transform.position);
			Destroy(this.gameObject);
		}
		lifeleft.x = lifeleft.x - 3*((size.x * lifePercentPerDmg) / 100);
	}
}
