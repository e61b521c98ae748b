/*
 * Runs the same wandering enemy as Deepfish, without the warp sound object or the NoobFish
 * triggers. Start sets the swim bounds from fractions of the camera view and sizes the pixel
 * health bar. Update moves, turns and clamps the fish, while a self-cancelling Invoke refreshes
 * the turn value about every randomRate seconds. The damage methods lower sharkHealth and the bar
 * width together; at zero they spawn a death effect, play enemyDeadSound and destroy the fish.
 */
using System;
using UnityEngine;

[Serializable]
public class DeepfishBlack : MonoBehaviour
{
	public AudioClip enemyDeadSound;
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
	public DeepfishBlack()
	{
	}
	
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("ArmorTurtle") == 1)
		{
			sharkHealth *= 0.8f;
		}
		// One health point is worth 100 / sharkHealth percent of the bar; for example, 16 health
		// gives 6.25.
		lifePercentPerDmg = 100 / sharkHealth;
		Debug.Log(lifePercentPerDmg);
		Vector2 viewportPoint = new Vector2(0f, 0f);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		// The left and right view edges bound x. The y range runs from 3% to 60% of the view
		// height.
		this.MaxPosition.DownMaxPositionX = viewportPoint.x;
		viewportPoint = new Vector2(1f, 0f);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.UpMaxPositionX = viewportPoint.x;
		viewportPoint = new Vector2(0f, 0.03f);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.DownMaxPositionY = viewportPoint.y;
		viewportPoint = new Vector2(0f, 0.6f);
		viewportPoint = Camera.main.ViewportToWorldPoint(viewportPoint);
		this.MaxPosition.UpMaxPositionY = viewportPoint.y;
		Vector2 screenOrigin = new Vector2(0f, 0f);
		// HPbarSizeX is read here before it is replaced by the renderer's bounds size. The x
		// difference of the two screen points is the bar's on-screen width in pixels.
		screenOrigin = Camera.main.WorldToScreenPoint(HPbarSizeX);
		HPbarSizeX = this.hpbarpos.renderer.bounds.size;
		HPbarSizeX = Camera.main.WorldToScreenPoint(HPbarSizeX);
		this.HPbarSize = HPbarSizeX.x - screenOrigin.x;
		this.size = new Vector3(0.08f, 0.02f);
		this.size = Camera.main.ViewportToWorldPoint(this.size);
		this.size = Camera.main.WorldToScreenPoint(this.size);
		// The bar begins full, at 8% of the view width in pixels.
		this.lifeleft.x = this.size.x;
	}
	
	public virtual void OnGUI()
	{
		// The y is flipped because GUI coordinates start at the top of the screen and screen
		// coordinates start at the bottom.
		GUI.BeginGroup(new Rect(this.screenPos.x - this.HPbarSize / 2, Camera.main.pixelHeight - this.screenPos.y, this.size.x, this.size.y));
		GUI.DrawTexture(new Rect(0f, 0f, this.size.x, this.size.y), this.progressBarEmpty, ScaleMode.StretchToFill, false);
		// Clipping to lifeleft.x shows only the remaining share of the full texture.
		GUI.BeginGroup(new Rect(0f, 0f, this.lifeleft.x, this.size.y));
		GUI.DrawTexture(new Rect(0f, 0f, this.size.x, this.size.y), this.progressBarFull, ScaleMode.StretchToFill, false);
		GUI.EndGroup();
		GUI.EndGroup();
	}
	
	public virtual void Update()
	{
		this.screenPos = Camera.main.WorldToScreenPoint(this.hpbarpos.position);
		// RandomlyMove cancels every queued call when it runs, so re-queuing each frame produces
		// roughly one refresh per randomRate seconds.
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
			// A half turn about world up reverses the fish at the side edges.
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
			// Because the int max is exclusive, a fish at the top draws turns from -30..-1 and a
			// fish at the bottom from 0..29. Both return before the ±15 default.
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
		this.sharkHealth -= 1f;
		if (this.sharkHealth <= 0f)
		{
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, new Vector2(this.deepFish.position.x, this.deepFish.position.y), Quaternion.identity);
			// PlayClipAtPoint plays from a temporary source at this position, so the sound
			// continues after this object is destroyed.
			AudioSource.PlayClipAtPoint(this.enemyDeadSound, this.transform.position);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		// The bar shrinks by the same share as health; with size.x 80 and 20 starting health, one
		// point removes 4 pixels.
		this.lifeleft.x -= this.size.x * this.lifePercentPerDmg / 100f;
	}
	
	public virtual void decreaseHealthBy2()
	{
		this.sharkHealth -= 2f;
		if (this.sharkHealth <= 0f)
		{
			UnityEngine.Object.Instantiate(this.prefabSharkDeadEffect, new Vector2(this.deepFish.position.x, this.deepFish.position.y), Quaternion.identity);
			AudioSource.PlayClipAtPoint(this.enemyDeadSound, this.transform.position);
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
			AudioSource.PlayClipAtPoint(this.enemyDeadSound, this.transform.position);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		this.lifeleft.x -= 3f * (this.size.x * this.lifePercentPerDmg / 100f);
	}
	
	public virtual void RandomlyMove()
	{
		// Range(1, 1) yields 1, so horizontal movement is always forward at moveSpeed.
		this.RandomX = UnityEngine.Random.Range(1, 1);
		this.randomRotate = UnityEngine.Random.Range(this.turnAngleLow, this.turnAngleMax);
		this.RandomY = UnityEngine.Random.Range(-2, 2);
		this.CancelInvoke("RandomlyMove");
	}
	
	public virtual void Main()
	{
	}
}
