/*
 * Drives a shark enemy that drifts sideways inside limits taken from the camera view, wobbles by
 * random rotation, fires timed bursts of cannonballs and shows its health as a screen-space bar.
 * Start turns viewport edges into world limits in MaxPosition and sizes the bar. Update counts the
 * shot timer, schedules RandomlyMove to pick new drift and turn values, then moves and clamps the
 * shark, reversing its facing at the side walls. OnGUI draws the bar from lifeleft, which the
 * decreaseHealthBy methods shrink along with sharkHealth until the shark dies.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Bombershark : MonoBehaviour
{
	public AudioClip enemyDeadSound;
	public Transform yourMovementObject;
	public int bombCount;
	public Transform hpbarpos;
	public float randomRate;
	public float moveSpeed;
	public float turnSpeed;
	public float randomRotate;
	public int turnAngleLow;
	public int turnAngleMax;
	private int dmgTaken;
	public Transform gameoverScreen;
	public Transform InstancegameoverScreen;
	public Transform gameOverMenu;
	public Transform InstancevictorygameOverMenu;
	public Transform cannonballPrefab;
	public Transform InstanceCannonballPrefab;
	public bool facedRight;
	public float shootTimer;
	public float shootCounter;
	public Transform shootPosition;
	public GameObject shootEffect;
	public Transform prefabSharkDeadEffect;
	public int fishLevel;
	public int fishLevelUpCounter;
	public int levelUpLimit;
	public float sharkHealth;
	public MaxPosition MaxPosition;
	private int RandomX;
	private int RandomY;
	public float barDisplay;
	public Vector2 size;
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Vector2 screenPos;
	public float lifePercentPerDmg;
	public Vector2 lifeleft;
	public Vector2 HPbarSizeX;
	public float HPbarSize;

	public Bombershark()
	{
		this.randomRate = 1f;
		this.moveSpeed = 1f;
		this.turnSpeed = 0.2f;
		this.turnAngleLow = -5;
		this.turnAngleMax = 5;
	}

	public virtual void Start()
	{
		// An ArmorTurtle preference of 1 cuts health by a fifth before the per-hit percentage is
		// taken, so each hit costs more bar: 20 health gives 5% per point, 16 gives 6.25%.
		// sharkHealth must start above zero for the percentage to be finite.
		if (PlayerPrefs.GetInt("ArmorTurtle") == 1) this.sharkHealth *= 0.8f;
		this.lifePercentPerDmg = 100 / this.sharkHealth;
		this.facedRight = true;
		this.dmgTaken = 1;
		Vector2 position = new Vector2(0f, 0f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.MaxPosition.DownMaxPositionX = position.x;
		// HPbarSize is the screen-x gap between the renderer bounds size and the earlier
		// HPbarSizeX value, both projected as world points. With HPbarSizeX starting at zero, this
		// is the pixel width of the hpbarpos sprite, which OnGUI uses to centre the bar.
		Vector2 screenOrigin = new Vector2(0f, 0f);
		screenOrigin = Camera.main.WorldToScreenPoint(this.HPbarSizeX);
		Debug.Log("SIZE" + screenOrigin);
		this.HPbarSizeX = this.hpbarpos.renderer.bounds.size;
		this.HPbarSizeX = Camera.main.WorldToScreenPoint(this.HPbarSizeX);
		this.HPbarSize = this.HPbarSizeX.x - screenOrigin.x;
		Debug.Log("SIZE" + this.HPbarSize);
		// Horizontally the whole view is allowed. Vertically the shark stays between 3% and 60% of
		// the view height.
		position = new Vector2(1f, 0f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.MaxPosition.UpMaxPositionX = position.x;
		position = new Vector2(0f, 0.03f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.MaxPosition.DownMaxPositionY = position.y;
		position = new Vector2(0f, 0.6f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.MaxPosition.UpMaxPositionY = position.y;
		Vector3 movementPosition = this.yourMovementObject.position;
		movementPosition.z = -5;
		this.yourMovementObject.position = movementPosition;
		// The bar is 8% by 2% of the view, carried through world space into pixels. lifeleft.x
		// starts at that full width.
		this.size = new Vector3(0.08f, 0.02f);
		this.size = Camera.main.ViewportToWorldPoint(this.size);
		this.size = Camera.main.WorldToScreenPoint(this.size);
		this.lifeleft.x = this.size.x;
	}

	public virtual void OnGUI()
	{
		// GUI y runs down from the top while screen y runs up, hence pixelHeight minus
		// screenPos.y. The bar is shifted left by half the measured sprite width.
		GUI.BeginGroup(new Rect(this.screenPos.x - this.HPbarSize / 2, Camera.main.pixelHeight - this.screenPos.y, this.size.x, this.size.y));
		GUI.DrawTexture(new Rect(0f, 0f, this.size.x, this.size.y), this.progressBarEmpty, ScaleMode.StretchToFill, false);
		// The inner group is only lifeleft.x wide, so it clips the full-bar texture drawn over the
		// empty one.
		GUI.BeginGroup(new Rect(0f, 0f, this.lifeleft.x, this.size.y));
		GUI.DrawTexture(new Rect(0f, 0f, this.size.x, this.size.y), this.progressBarFull, ScaleMode.StretchToFill, false);
		GUI.EndGroup();
		GUI.EndGroup();
	}

	public virtual void Update()
	{
		this.screenPos = Camera.main.WorldToScreenPoint(this.hpbarpos.position);
		// On reaching shootTimer the counter resets to zero, dropping any overshoot, and starts a
		// burst. The counter keeps running during a burst, so bursts overlap if bombCount times
		// 0.3 s exceeds shootTimer.
		this.shootCounter += Time.deltaTime;
		if (! (this.shootCounter < this.shootTimer)) {
			this.shootCounter = 0;
			this.StartCoroutine_Auto(this.ShootCannonBall());
		}

		// Invoke is queued every frame, but RandomlyMove cancels all pending calls. New values
		// therefore arrive roughly once per randomRate seconds.
		this.Invoke("RandomlyMove", this.randomRate);
		this.yourMovementObject.Translate(new Vector2(this.RandomX, 0f) * this.moveSpeed * Time.deltaTime);
		// The spin is randomRotate times turnSpeed degrees per second, e.g. 10 × 0.2 = 2.
		this.transform.Rotate(new Vector3(0f, 0f, this.randomRotate) * this.turnSpeed * Time.deltaTime);
		Vector3 position;
		// Past a side limit the shark is clamped and turned half a turn about the up axis.
		// facedRight records the new side, which ShootCannonBall reads.
		if (! (this.yourMovementObject.transform.position.x <= this.MaxPosition.UpMaxPositionX)) {
			position = this.yourMovementObject.transform.position;
			position.x = this.MaxPosition.UpMaxPositionX;
			this.yourMovementObject.transform.position = position;
			this.transform.RotateAround(Vector3.up, Mathf.PI);
			this.facedRight = false;
		} else if (! (this.yourMovementObject.transform.position.x >= this.MaxPosition.DownMaxPositionX)) {
			position = this.yourMovementObject.transform.position;
			position.x = this.MaxPosition.DownMaxPositionX;
			this.yourMovementObject.transform.position = position;
			this.transform.RotateAround(Vector3.up, Mathf.PI);
			this.facedRight = true;
		}

		// Vertical limits clamp the position and set the turn range for the next pick: [-30, 0) at
		// the top, [0, 30) at the bottom, [-15, 15) between.
		if (! (this.yourMovementObject.transform.position.y <= this.MaxPosition.UpMaxPositionY)) {
			position = this.yourMovementObject.transform.position;
			position.y = this.MaxPosition.UpMaxPositionY;
			this.yourMovementObject.transform.position = position;
			this.turnAngleMax = 0;
			this.turnAngleLow = -30;
		} else if (! (this.yourMovementObject.transform.position.y >= this.MaxPosition.DownMaxPositionY)) {
			position = this.yourMovementObject.transform.position;
			position.y = this.MaxPosition.DownMaxPositionY;
			this.yourMovementObject.transform.position = position;
			this.turnAngleLow = 0;
			this.turnAngleMax = 30;
		} else {
			this.turnAngleLow = -15;
			this.turnAngleMax = 15;
		}
	}

	public virtual void RandomlyMove()
	{
		// Integer Random.Range excludes its maximum, so RandomX is 1 or 2 and RandomY is -2 to 1.
		this.RandomX = UnityEngine.Random.Range(1, 3);
		this.randomRotate = UnityEngine.Random.Range(this.turnAngleLow, this.turnAngleMax);
		this.RandomY = UnityEngine.Random.Range(-2, 2);
		this.CancelInvoke("RandomlyMove");
	}

	/// <summary>
	/// At zero or below, the shark leaves a death effect and sound and is destroyed. Destroy takes
	/// effect after the frame, so the bar still shrinks by size.x × lifePercentPerDmg / 100 per
	/// point, e.g. 100 px at 5% gives 5 px.
	/// </summary>
	public virtual void decreaseHealthBy1()
	{
		this.sharkHealth -= 1;
		if (! (this.sharkHealth > 0)) {
			Vector2 position = new Vector2(this.yourMovementObject.position.x, this.yourMovementObject.position.y);
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(this.enemyDeadSound, this.transform.position);
			UnityEngine.Object.Destroy(this.gameObject);
		}

		this.lifeleft.x = this.lifeleft.x - this.size.x * this.lifePercentPerDmg / 100;
	}

	public virtual void decreaseHealthBy2()
	{
		this.sharkHealth -= 2;
		if (! (this.sharkHealth > 0)) {
			Vector2 position = new Vector2(this.yourMovementObject.position.x, this.yourMovementObject.position.y);
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(this.enemyDeadSound, this.transform.position);
			UnityEngine.Object.Destroy(this.gameObject);
		}

		// Two points of bar, matching the 2 taken from sharkHealth.
		this.lifeleft.x = this.lifeleft.x - 2 * (this.size.x * this.lifePercentPerDmg / 100);
	}

	public virtual void decreaseHealthBy3()
	{
		this.sharkHealth -= 3;
		if (! (this.sharkHealth > 0)) {
			Vector2 position = new Vector2(this.yourMovementObject.position.x, this.yourMovementObject.position.y);
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(this.enemyDeadSound, this.transform.position);
			UnityEngine.Object.Destroy(this.gameObject);
		}

		this.lifeleft.x = this.lifeleft.x - 3 * (this.size.x * this.lifePercentPerDmg / 100);
	}

	/// <summary>
	/// Places the game-over screen at viewport (0.5, 0.65) and the menu at (0.23, 0.2), both at
	/// depth -5.
	/// </summary>
	public virtual void IntstantiateGameOverMenu()
	{
		Vector3 position = new Vector3(0.5f, 0.65f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.InstancegameoverScreen = (Transform) UnityEngine.Object.Instantiate(this.gameoverScreen, position, Quaternion.identity);
		Vector3 screenPosition = this.InstancegameoverScreen.position;
		screenPosition.z = -5;
		this.InstancegameoverScreen.position = screenPosition;
		position = new Vector3(0.23f, 0.2f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.InstancevictorygameOverMenu = (Transform) UnityEngine.Object.Instantiate(this.gameOverMenu, position, Quaternion.identity);
		Vector3 menuPosition = this.InstancevictorygameOverMenu.position;
		menuPosition.z = -5;
		this.InstancevictorygameOverMenu.position = menuPosition;
	}

	/// <summary>
	/// Fires bombCount shots 0.3 s apart from shootPosition, each with a muzzle effect.
	/// InstanceCannonballPrefab ends up holding only the last ball.
	/// </summary>
	public virtual IEnumerator ShootCannonBall()
	{
		int i = 0;
		while (i < this.bombCount) {
			Vector2 position = new Vector2(this.shootPosition.position.x, this.shootPosition.position.y);
			UnityEngine.Object.Instantiate(this.shootEffect, position, Quaternion.identity);
			this.InstanceCannonballPrefab = (Transform) UnityEngine.Object.Instantiate(this.cannonballPrefab, position, Quaternion.identity);
			Vector3 cannonballPosition = this.InstanceCannonballPrefab.position;
			cannonballPosition.z = -5;
			this.InstanceCannonballPrefab.position = cannonballPosition;
			// facedRight is read for each shot, so a shark that turns mid-burst mirrors its later
			// shots.
			if (! this.facedRight) this.InstanceCannonballPrefab.transform.RotateAround(Vector3.up, Mathf.PI);
			yield return new WaitForSeconds(0.3f);
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
