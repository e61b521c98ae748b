/*
 * Runs a wandering enemy fish with a health bar drawn in screen space. Start works out the swim
 * bounds from fractions of the camera view, spawns a warp sound object at the screen centre, and
 * sizes the bar in pixels. Update moves and turns the fish, clamps it to those bounds and sets the
 * allowed turn range. A self-cancelling Invoke picks a new turn value about every randomRate
 * seconds. The decreaseHealthBy methods lower sharkHealth and the bar width lifeleft.x together
 * and destroy the fish at zero; OnGUI draws the bar from screenPos, size and lifeleft.
 */
using System;
using UnityEngine;

[Serializable]
public class Deepfish : MonoBehaviour
{
	public Transform warpSound;
	private Transform InstancewarpSound;
	public Transform deepFish;
	public Transform hpbarpos;
	public float randomRate = 1f;
	public float moveSpeed;
	public float turnSpeed = 0.2f;
	public float randomRotate;
	public int turnAngleLow = -5;
	public int turnAngleMax = 5;
	[NonSerialized]
	public static Transform sDeepFish;
	[NonSerialized]
	public static Transform sInstancDeepFish;
	public Transform targetFish;
	public bool haveTarget;
	public Transform prefabSharkDeadEffect;
	public MaxPosition MaxPosition;
	public float sharkHealth;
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
	public Deepfish()
	{
	}
	
	public virtual void Start()
	{
		// The armor upgrade cuts starting health to 80%; for example, 20 becomes 16.
		if (PlayerPrefs.GetInt("ArmorTurtle") == 1)
		{
			sharkHealth *= 0.8f;
		}
		// This is the percent of the bar that one health point is worth: 100 / 20 = 5, or 6.25
		// after the armor cut, so the bar reaches zero width when health reaches zero.
		lifePercentPerDmg = 100 / sharkHealth;
		Vector2 viewportPoint = new Vector2(0f, 0f);
		// Viewport (0,0) is the bottom-left corner, so its world x is the left swim limit. The
		// limits below use the right edge, and 3% and 60% of the view height.
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.DownMaxPositionX = viewportPoint.x;
		Vector3 warpSoundPosition = new Vector3(0.5f, 0.5f, 0f);
		warpSoundPosition = Camera.main.ViewportToWorldPoint(warpSoundPosition);
		this.InstancewarpSound = (Transform)UnityEngine.Object.Instantiate(warpSound, warpSoundPosition, Quaternion.identity);
		Vector2 screenOrigin;
		Vector3 warpSoundInstancePosition = this.InstancewarpSound.position;
		warpSoundInstancePosition.z = -7.5f;
		this.InstancewarpSound.position = warpSoundInstancePosition;
		viewportPoint = new Vector2(1f, 0f);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.UpMaxPositionX = viewportPoint.x;
		viewportPoint = new Vector2(0f, 0.03f);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.DownMaxPositionY = viewportPoint.y;
		viewportPoint = new Vector2(0f, 0.6f);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.UpMaxPositionY = viewportPoint.y;
		screenOrigin = new Vector2(0f, 0f);
		// This reads HPbarSizeX before the next line overwrites it, so screenOrigin is the screen
		// point of that earlier value (the world origin when it is zero). Subtracting it below
		// gives the bar renderer's width in pixels.
		screenOrigin = Camera.main.WorldToScreenPoint(HPbarSizeX);
		HPbarSizeX = this.hpbarpos.renderer.bounds.size;
		HPbarSizeX = Camera.main.WorldToScreenPoint(HPbarSizeX);
		this.HPbarSize = HPbarSizeX.x - screenOrigin.x;
		// Taking viewport (0.08, 0.02) through world to screen gives a bar 8% of the view wide and
		// 2% high in pixels. lifeleft.x starts at that full width.
		this.size = new Vector3(0.08f, 0.02f);
		this.size = Camera.main.ViewportToWorldPoint(this.size);
		this.size = Camera.main.WorldToScreenPoint(this.size);
		this.lifeleft.x = this.size.x;
	}
	
	public virtual void OnGUI()
	{
		// Screen y grows upward and GUI y grows downward, hence pixelHeight minus screenPos.y. The
		// x is moved left by half the renderer width.
		GUI.BeginGroup(new Rect(this.screenPos.x - this.HPbarSize / 2, Camera.main.pixelHeight - this.screenPos.y, this.size.x, this.size.y));
		GUI.DrawTexture(new Rect(0f, 0f, this.size.x, this.size.y), this.progressBarEmpty, ScaleMode.StretchToFill, false);
		// The inner group clips the full texture, drawn at full size, to lifeleft.x pixels, so the
		// texture is cropped rather than squashed.
		GUI.BeginGroup(new Rect(0f, 0f, this.lifeleft.x, this.size.y));
		GUI.DrawTexture(new Rect(0f, 0f, this.size.x, this.size.y), this.progressBarFull, ScaleMode.StretchToFill, false);
		GUI.EndGroup();
		GUI.EndGroup();
	}
	
	public virtual void Update()
	{
		this.screenPos = Camera.main.WorldToScreenPoint(this.hpbarpos.position);
		// This is queued every frame. When the first call fires, RandomlyMove cancels all pending
		// calls, so new values arrive about once per randomRate seconds.
		this.Invoke("RandomlyMove", this.randomRate);
		this.deepFish.Translate(new Vector2(this.RandomX, 0f) * this.moveSpeed * Time.deltaTime);
		this.transform.Rotate(new Vector3(0f, 0f, this.randomRotate) * this.turnSpeed * Time.deltaTime);
		Vector3 deepFishUpMaxPosition;
		Vector3 deepFishDownMaxPosition;
		Vector3 deepFishUpMaxPositionY;
		Vector3 deepFishDownMaxPositionY;
		if (this.deepFish.transform.position.x > this.MaxPosition.UpMaxPositionX)
		{
			deepFishUpMaxPosition = this.deepFish.transform.position;
			deepFishUpMaxPosition.x = this.MaxPosition.UpMaxPositionX;
			this.deepFish.transform.position = deepFishUpMaxPosition;
			// Mathf.PI radians is a half turn about world up, which flips the fish so it swims
			// back.
			this.transform.RotateAround(Vector3.up, Mathf.PI);
		}
		else
		{
			if (this.deepFish.transform.position.x < this.MaxPosition.DownMaxPositionX)
			{
				deepFishDownMaxPosition = this.deepFish.transform.position;
				deepFishDownMaxPosition.x = this.MaxPosition.DownMaxPositionX;
				this.deepFish.transform.position = deepFishDownMaxPosition;
				this.transform.RotateAround(Vector3.up, Mathf.PI);
			}
		}
		if (this.deepFish.transform.position.y > this.MaxPosition.UpMaxPositionY)
		{
			deepFishUpMaxPositionY = this.deepFish.transform.position;
			deepFishUpMaxPositionY.y = this.MaxPosition.UpMaxPositionY;
			this.deepFish.transform.position = deepFishUpMaxPositionY;
			// Random.Range with ints excludes the max. At the top the turn comes from -30..-1, at
			// the bottom from 0..29, and otherwise from -15..14. Returning early skips the reset
			// to ±15.
			this.turnAngleMax = 0;
			this.turnAngleLow = -30;
			return;
		}
		if (this.deepFish.transform.position.y < this.MaxPosition.DownMaxPositionY)
		{
			deepFishDownMaxPositionY = this.deepFish.transform.position;
			deepFishDownMaxPositionY.y = this.MaxPosition.DownMaxPositionY;
			this.deepFish.transform.position = deepFishDownMaxPositionY;
			this.turnAngleLow = 0;
			this.turnAngleMax = 30;
			return;
		}
		this.turnAngleLow = -15;
		this.turnAngleMax = 15;
	}
	
	public virtual void decreaseHealthBy1()
	{
		// Destroy takes effect after the frame, so the bar update below still runs on the killing
		// hit. Example: with size.x 80 and lifePercentPerDmg 5, each point removes 4 pixels.
		this.sharkHealth -= 1f;
		if (this.sharkHealth <= 0f)
		{
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, new Vector2(this.deepFish.position.x, this.deepFish.position.y), Quaternion.identity);
			UnityEngine.Object.Destroy(this.InstancewarpSound.gameObject);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		this.lifeleft.x -= this.size.x * this.lifePercentPerDmg / 100f;
		Debug.Log(this.lifeleft.x);
	}
	
	public virtual void decreaseHealthBy2()
	{
		this.sharkHealth -= 2f;
		if (this.sharkHealth <= 0f)
		{
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, new Vector2(this.deepFish.position.x, this.deepFish.position.y), Quaternion.identity);
			UnityEngine.Object.Destroy(this.InstancewarpSound.gameObject);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		this.lifeleft.x -= 2f * (this.size.x * this.lifePercentPerDmg / 100f);
	}
	
	public virtual void decreaseHealthBy3()
	{
		this.sharkHealth -= 3f;
		if (this.sharkHealth <= 0f)
		{
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, new Vector2(this.deepFish.position.x, this.deepFish.position.y), Quaternion.identity);
			UnityEngine.Object.Destroy(this.InstancewarpSound.gameObject);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		this.lifeleft.x -= 3f * (this.size.x * this.lifePercentPerDmg / 100f);
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "NoobFish")
		{
			// OnTriggerStay repeats this on every physics step while the NoobFish stays inside.
			other.SendMessage("setMoveToDeepFishMovement", this.deepFish);
		}
	}
	
	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "NoobFish")
		{
			other.SendMessage("setMoveToDeepFishMovement", this.deepFish);
		}
	}
	
	public virtual void RandomlyMove()
	{
		// Range(1, 1) returns 1, so the fish always moves forward along its own x.
		this.RandomX = UnityEngine.Random.Range(1, 1);
		this.randomRotate = UnityEngine.Random.Range(this.turnAngleLow, this.turnAngleMax);
		this.RandomY = UnityEngine.Random.Range(-2, 2);
		this.CancelInvoke("RandomlyMove");
	}
	
	public virtual void Main()
	{
	}
}
