/*
 * Drives one enemy shark: each frame it drifts along its local x axis, turns by a random angle and
 * is clamped inside fixed world bounds. At the left and right edges it flips half a turn, and at
 * the top and bottom edges it narrows its turn range. A timer launches bursts of rockets, and
 * OnGUI draws a health bar that follows hpbarpos on screen. The decreaseHealthBy methods lower
 * sharkHealth, shrink the bar's filled width, and destroy the shark once health reaches zero.
 */
using System;
using UnityEngine;

[Serializable]
public class TigerShark : MonoBehaviour
{
	public AudioClip enemyDeadSound;

	public Transform yourMovementObject;

	public Transform hpbarpos;

	public int rocketCount;

	public float randomRate = 1f;

	public float moveSpeed = 1f;

	public float turnSpeed = 0.2f;

	public float randomRotate;

	public int turnAngleLow = -5;

	public int turnAngleMax = 5;

	private int dmgTaken;

	public Transform gameoverScreen;

	public Transform InstancegameoverScreen;

	public Transform gameOverMenu;

	public Transform InstancevictorygameOverMenu;

	public Transform rocketPrefab;

	public Transform InstancerocketPrefab;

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

	public virtual void Start()
	{
		// A stored ArmorTurtle flag of 1 cuts starting health by 20%, for example 50 to 40. This
		// runs before lifePercentPerDmg, so the bar still spans the reduced total.
		if (PlayerPrefs.GetInt("ArmorTurtle") == 1)
		{
			this.sharkHealth *= 0.8f;
		}
		// Gives the bar percentage per health point, for example 100 / 40 = 2.5.
		this.lifePercentPerDmg = 100 / this.sharkHealth;
		this.facedRight = true;
		this.MaxPosition.UpMaxPositionX = 8;
		this.MaxPosition.DownMaxPositionX = -8;
		this.MaxPosition.UpMaxPositionY = 4.525916f;
		this.MaxPosition.DownMaxPositionY = -4.132875f;
		{
			Vector3 movementPosition = this.yourMovementObject.position;
			movementPosition.z = -5;
			this.yourMovementObject.position = movementPosition;
		}
		Vector2 hpBarOrigin;
		// Takes the screen point of HPbarSizeX's value from before it is overwritten on the next
		// line. HPbarSize is the pixel offset between this point and the screen point of the
		// renderer's bounds size.
		hpBarOrigin = Camera.main.WorldToScreenPoint(this.HPbarSizeX);
		this.HPbarSizeX = this.hpbarpos.renderer.bounds.size;
		this.HPbarSizeX = Camera.main.WorldToScreenPoint(this.HPbarSizeX);
		this.HPbarSize = ((this.HPbarSizeX.x - hpBarOrigin.x));
		this.size = new Vector3(0.16f, 0.02f);
		// A viewport-to-world-to-screen round trip turns the fractions into pixels: on a 1000 by
		// 600 view, size becomes about 160 by 12.
		this.size = Camera.main.ViewportToWorldPoint(this.size);
		this.size = Camera.main.WorldToScreenPoint(this.size);
		// The filled width starts at the full bar width.
		this.lifeleft.x = this.size.x;
	}

	public virtual void OnGUI()
	{
		// GUI y runs top-down while screen y runs bottom-up, so screenPos.y is subtracted from
		// pixelHeight. HPbarSize / 2 shifts the bar left of the anchor.
		GUI.BeginGroup(new Rect(screenPos.x - (HPbarSize / 2), Camera.main.pixelHeight - screenPos.y, this.size.x, this.size.y));
		GUI.DrawTexture(new Rect(0, 0, size.x, size.y), this.progressBarEmpty, ScaleMode.StretchToFill, false);
		// This inner group clips the full texture to lifeleft.x pixels, so only the
		// remaining-health part shows over the empty texture.
		GUI.BeginGroup(new Rect(0, 0, this.lifeleft.x, size.y));
		GUI.DrawTexture(new Rect(0, 0, this.size.x, this.size.y), this.progressBarFull, ScaleMode.StretchToFill, false);
		GUI.EndGroup();
		GUI.EndGroup();
	}

	public virtual void Update()
	{
		this.screenPos = Camera.main.WorldToScreenPoint(this.hpbarpos.position);
		// Once the counter reaches shootTimer it resets and starts a burst. A burst takes
		// rocketCount × 0.3 s, so a short shootTimer lets bursts overlap.
		shootCounter += Time.deltaTime;
		if ((shootCounter >= shootTimer))
		{
			shootCounter = 0;
			this.StartCoroutine_Auto(ShootRocket());
		}
		// Queued every frame. RandomlyMove cancels all pending calls when it runs, so new random
		// values arrive roughly every randomRate seconds.
		Invoke("RandomlyMove", randomRate);
		yourMovementObject.Translate(new Vector2(RandomX, 0) * moveSpeed * Time.deltaTime);
		transform.Rotate(new Vector3(0, 0, randomRotate) * turnSpeed * Time.deltaTime);
		if ((yourMovementObject.transform.position.x > MaxPosition.UpMaxPositionX))
		{
			Vector3 clampedPosition = this.yourMovementObject.transform.position;
			clampedPosition.x = this.MaxPosition.UpMaxPositionX;
			this.yourMovementObject.transform.position = clampedPosition;
			// Half a turn, π radians, about world up. facedRight records the facing so ShootRocket
			// can turn each rocket to match.
			this.transform.RotateAround(Vector3.up, Mathf.PI);
			this.facedRight = false;
		}
		else
		{
			if ((yourMovementObject.transform.position.x < MaxPosition.DownMaxPositionX))
			{
				Vector3 clampedPosition = this.yourMovementObject.transform.position;
				clampedPosition.x = this.MaxPosition.DownMaxPositionX;
				this.yourMovementObject.transform.position = clampedPosition;
				this.transform.RotateAround(Vector3.up, Mathf.PI);
				this.facedRight = true;
			}
		}
		if ((yourMovementObject.transform.position.y > MaxPosition.UpMaxPositionY))
		{
			Vector3 clampedPosition = this.yourMovementObject.transform.position;
			clampedPosition.y = this.MaxPosition.UpMaxPositionY;
			this.yourMovementObject.transform.position = clampedPosition;
			// At the top edge the range becomes -30 to 0 and at the bottom edge 0 to 30. Otherwise
			// it is ±15. RandomlyMove reads the new range on its next call.
			this.turnAngleMax = 0;
			this.turnAngleLow = -30;
		}
		else
		{
			if ((yourMovementObject.transform.position.y < MaxPosition.DownMaxPositionY))
			{
				Vector3 clampedPosition = this.yourMovementObject.transform.position;
				clampedPosition.y = this.MaxPosition.DownMaxPositionY;
				this.yourMovementObject.transform.position = clampedPosition;
				this.turnAngleLow = 0;
				this.turnAngleMax = 30;
			}
			else
			{
				this.turnAngleLow = -15;
				this.turnAngleMax = 15;
			}
		}
	}

	public virtual void RandomlyMove()
	{
		// The integer overload excludes the maximum, so RandomX is 1 or 2 and travel is always
		// along positive local x. randomRotate likewise never reaches turnAngleMax.
		RandomX = UnityEngine.Random.Range(1, 3);
		randomRotate = UnityEngine.Random.Range(turnAngleLow, turnAngleMax);
		RandomY = UnityEngine.Random.Range(-2, 2);
		CancelInvoke("RandomlyMove");
	}

	public virtual void decreaseHealthBy1()
	{
		this.sharkHealth -= 1;
		if ((sharkHealth <= 0))
		{
			Vector2 sharkdeadposition = new Vector2(this.yourMovementObject.position.x, this.yourMovementObject.position.y);
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, sharkdeadposition, Quaternion.identity);
			AudioSource.PlayClipAtPoint(this.enemyDeadSound, this.transform.position);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		// Each point removes size.x × lifePercentPerDmg / 100 pixels, for example 160 × 2.5 / 100
		// = 4 px. Destroy takes effect after the current frame, so this line still runs on the
		// killing hit.
		this.lifeleft.x -= this.size.x * this.lifePercentPerDmg / 100;
	}

	public virtual void decreaseHealthBy2()
	{
		this.sharkHealth -= 2;
		if ((sharkHealth <= 0))
		{
			Vector2 sharkdeadposition = new Vector2(this.yourMovementObject.position.x, this.yourMovementObject.position.y);
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, sharkdeadposition, Quaternion.identity);
			AudioSource.PlayClipAtPoint(this.enemyDeadSound, this.transform.position);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		// The same per-point pixel loss, doubled for two points.
		this.lifeleft.x -= 2 * (this.size.x * this.lifePercentPerDmg / 100);
	}

	public virtual void decreaseHealthBy3()
	{
		this.sharkHealth -= 3;
		if ((sharkHealth <= 0))
		{
			Vector2 sharkdeadposition = new Vector2(this.yourMovementObject.position.x, this.yourMovementObject.position.y);
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, sharkdeadposition, Quaternion.identity);
			AudioSource.PlayClipAtPoint(this.enemyDeadSound, this.transform.position);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		// The same per-point pixel loss, tripled for three points.
		this.lifeleft.x -= 3 * (this.size.x * this.lifePercentPerDmg / 100);
	}

	public virtual void IntstantiateGameOverMenu()
	{
		Vector3 Gameover_vector;
		// Viewport (0.5, 0.65) is horizontally centred, 65% up the view. The menu below uses
		// (0.23, 0.2). Both copies are then pushed to z = -7.
		Gameover_vector = new Vector3(0.5f, 0.65f);
		Gameover_vector = Camera.main.ViewportToWorldPoint(Gameover_vector);
		this.InstancegameoverScreen = ((Transform)(UnityEngine.Object.Instantiate(this.gameoverScreen, Gameover_vector, Quaternion.identity)));
		int screenDepth = -7;
		Vector3 screenPosition = this.InstancegameoverScreen.position;
		screenPosition.z = screenDepth;
		this.InstancegameoverScreen.position = screenPosition;
		Gameover_vector = new Vector3(0.23f, 0.2f);
		Gameover_vector = Camera.main.ViewportToWorldPoint(Gameover_vector);
		this.InstancevictorygameOverMenu = ((Transform)(UnityEngine.Object.Instantiate(this.gameOverMenu, Gameover_vector, Quaternion.identity)));
		int menuDepth = -7;
		Vector3 menuPosition = this.InstancevictorygameOverMenu.position;
		menuPosition.z = menuDepth;
		this.InstancevictorygameOverMenu.position = menuPosition;
	}

	public virtual System.Collections.IEnumerator ShootRocket()
	{
		// Fires rocketCount rockets from shootPosition, each with a shoot effect, 0.3 s apart.
		// WaitForSeconds uses scaled time, so a pause with timeScale 0 holds the burst.
		for (int i = 0; i < this.rocketCount; i++)
		{
			Vector2 rocketTemp = new Vector2(this.shootPosition.position.x, this.shootPosition.position.y);
			UnityEngine.Object.Instantiate(this.shootEffect, rocketTemp, Quaternion.identity);
			this.InstancerocketPrefab = ((Transform)(UnityEngine.Object.Instantiate(this.rocketPrefab, rocketTemp, Quaternion.identity)));
			{
				Vector3 rocketPosition = this.InstancerocketPrefab.position;
				rocketPosition.z = -7;
				this.InstancerocketPrefab.position = rocketPosition;
			}
			if ((facedRight == false))
			{
				// The rocket is spawned unrotated, so a left-facing shark flips it half a turn to
				// match.
				this.InstancerocketPrefab.transform.RotateAround(Vector3.up, Mathf.PI);
			}
			yield return new WaitForSeconds(0.3f);
		}
	}

	public virtual void Main()
	{
	}
}
