/*
 * Drives an enemy that drifts sideways with random speed and tilt, stays inside a band of the
 * camera view, and drops an oil spill at a fixed interval. A warning effect appears four seconds
 * before each spill. Start turns viewport fractions into world bounds and works out the health
 * bar's pixel size. Update moves the enemy, clamps it to the bounds and times the oil. OnGUI draws
 * the bar from screenPos and lifeleft, which Update and the damage methods keep current.
 */
using UnityEngine;
using System;

[Serializable]
public class EvilSquid : MonoBehaviour
{

	public AudioClip enemyDeadSound;

	public Transform yourMovementObject;

	public Transform oilspill;
	public Transform Instanceoilspill;

	public Transform shootOilEffect;
	public Transform InsatnceshootOilEffect;
	/// <summary>
	/// Set once the warning effect is spawned for the current oil cycle, so Update does not spawn
	/// one every frame; cleared when the spill is shot.
	/// </summary>
	public bool effectShot;

	public float sharkHealth;
	public Transform prefabSharkDeadEffect;

	public float oilTimer;
	public float oilCooldown;


	public MaxPosition MaxPosition;
	public float randomRate = 1.0f;
	public float moveSpeed = 1.0f;
	public float turnSpeed = 0.1f;
	public int turnAngleLow = -5;
	public int turnAngleMax = 5;
	/// <summary>
	/// Rolled by RandomlyMove and applied every frame in Update: RandomX scales horizontal speed
	/// and randomRotate sets the z turn rate.
	/// </summary>
	int randomRotate;
	float RandomX;
	int RandomY;



	public Transform hpbarpos;
	public float barDisplay = 0;
	public Vector2 size;
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Vector2 screenPos;
	
	/// <summary>
	/// Percent of the bar that one health point is worth, set in Start as 100 divided by the
	/// starting health after any armor reduction.
	/// </summary>
	public float lifePercentPerDmg;
	/// <summary>
	/// Only x is used: the filled width in pixels, which starts at size.x and shrinks with each
	/// hit.
	/// </summary>
	public Vector2 lifeleft;
	public Vector2 HPbarSizeX;
	public float HPbarSize;

	// Use this for initialization
	public void Start ()
	{
		// The armor flag scales health before lifePercentPerDmg is computed, so the bar still
		// empties exactly at zero health; for example, 10 becomes 8 and each point is worth 12.5
		// percent.
		if ((PlayerPrefs.GetInt("ArmorTurtle") == 1))
			sharkHealth *= 0.8f;

		lifePercentPerDmg = 100/sharkHealth;

		Vector3 tempPos = transform.position;
		tempPos.z = -5;
		transform.position = tempPos;
		effectShot = false;
		

		// The bounds are 5% and 93% of the view width and 6% and 70% of its height, converted to
		// world units once here and never recomputed.
		Vector2 max = new Vector2(0.05f, 0);
		max = Camera.main.ViewportToWorldPoint(max);
		MaxPosition.DownMaxPositionX = max.x;

		Vector2 screenOrigin = new Vector2(0, 0);
		// screenOrigin projects the value HPbarSizeX holds before it is overwritten, and the
		// renderer's bounds size is then projected too. HPbarSize is the x difference of the two
		// points, which OnGUI halves to centre the bar on screenPos.
		screenOrigin = Camera.main.WorldToScreenPoint(HPbarSizeX);
		HPbarSizeX = hpbarpos.renderer.bounds.size;
		HPbarSizeX = Camera.main.WorldToScreenPoint(HPbarSizeX);
		HPbarSize = HPbarSizeX.x - screenOrigin.x; 
		

		max = new Vector2(0.93f, 0);
		max = Camera.main.ViewportToWorldPoint(max);
		MaxPosition.UpMaxPositionX = max.x;


		max = new Vector2(0, 0.06f);
		max = Camera.main.ViewportToWorldPoint(max);
		MaxPosition.DownMaxPositionY = max.y;

		
		max = new Vector2(0, 0.7f);
		max = Camera.main.ViewportToWorldPoint(max);
		MaxPosition.UpMaxPositionY = max.y;

		// Going from viewport to world to screen gives the bar's pixel size: 8% of the view width
		// and 2% of its height.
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
		oilTimer += Time.deltaTime;

		if(!effectShot)
		{
			// The warning comes four seconds before the spill: with oilCooldown 10 it appears at 6
			// seconds and the spill at 10. A cooldown under 4 shows it on the first frame of each
			// cycle.
			if(oilTimer >= (oilCooldown-4))
			{
				InsatnceshootOilEffect = (Transform)Instantiate(shootOilEffect, yourMovementObject.transform.position, Quaternion.identity);
				// Parenting and local offsets keep the effect moving with the movement object.
				InsatnceshootOilEffect.parent = yourMovementObject.transform;
				InsatnceshootOilEffect.Rotate(-25.32f,-180,-180);
				Vector3 effectPosition = InsatnceshootOilEffect.localPosition;
				effectPosition.z = 1;
				InsatnceshootOilEffect.localPosition = effectPosition;
				effectPosition = InsatnceshootOilEffect.localPosition;
				effectPosition.y = 0.03663271f;
				InsatnceshootOilEffect.localPosition = effectPosition;
				effectPosition = InsatnceshootOilEffect.localPosition;
				effectPosition.x = -0.8792156f;
				InsatnceshootOilEffect.localPosition = effectPosition;
				effectShot = true;
			}
		}

		if(oilTimer >= oilCooldown)
		{
			ShootOil();
			oilTimer = 0;
			effectShot = false;
		}
		// Invoke is queued every frame, but the first call to fire cancels all pending ones, so
		// new values are rolled about once every randomRate seconds.
		Invoke("RandomlyMove", randomRate);
		yourMovementObject.Translate(new Vector3(RandomX,0,0)*moveSpeed*Time.deltaTime);
		transform.Rotate(new Vector3(0,0,randomRotate)*(turnSpeed)*Time.deltaTime);

		// At a side wall, x is pinned to the bound and the enemy turns half a turn about world up;
		// this overload takes radians.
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

		// At the top or bottom, the turn range only allows tilting back. Because the integer Range
		// excludes its maximum, the top rolls -40..-1, the bottom 0..39 and the middle -4..4.
		if(yourMovementObject.transform.position.y >= MaxPosition.UpMaxPositionY)
		{
			Vector3 temp = yourMovementObject.transform.position;
			temp.y = MaxPosition.UpMaxPositionY;
			yourMovementObject.transform.position = temp;
			turnAngleMax = 0;
			turnAngleLow = -40;
		}
		else if(yourMovementObject.transform.position.y <= MaxPosition.DownMaxPositionY)
		{
			Vector3 temp = yourMovementObject.transform.position;
			temp.y = MaxPosition.DownMaxPositionY;
			yourMovementObject.transform.position = temp;
			turnAngleLow = 0;
			turnAngleMax = 40;
		}
		else
		{
			turnAngleLow = -4;
			turnAngleMax = 5;
		}
	}

	public void ShootOil()
	{
		Instanceoilspill = (Transform)Instantiate(oilspill, yourMovementObject.transform.position, Quaternion.identity);
		Vector3 spillPosition = Instanceoilspill.position;
		// The spill takes depth -8 instead of the spawn point's depth.
		spillPosition.z = -8;
		Instanceoilspill.position = spillPosition;

	}

	public void RandomlyMove()
	{
		// The float Range includes both ends, so the speed factor lies between 0.1 and 1.5 and is
		// never negative.
		RandomX = UnityEngine.Random.Range(0.1f,1.5f);
		randomRotate = UnityEngine.Random.Range(turnAngleLow, turnAngleMax);

		RandomY = UnityEngine.Random.Range(-2, 2);
		CancelInvoke("RandomlyMove");
		return;
	}

	// Checks and Decreases HP of the Shark by 1
	public void decreaseHealthBy1()
	{
		// Destroy takes effect after the frame, so the bar update below still runs. Each point
		// removes size.x * lifePercentPerDmg / 100 pixels; for example, an 80 px bar and 10 health
		// give 8 px per point.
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
		// Same as decreaseHealthBy1 with two points of damage, so an 80 px bar with 10 health
		// loses 16 px.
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
		// Three points of damage, so the same bar loses 24 px.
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
