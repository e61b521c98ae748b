/*
 * Runs a cannonball that moves along its local x with a random wobble, bounces between the view
 * edges and explodes when its timer runs out. OnTriggerEnter and OnTriggerExit keep fishInTrigger
 * in step with NoobFish-tagged objects inside the trigger. KillNearbyNoobfishes destroys those
 * fish, plays the explosion and removes the ball. Hits through the decreaseHealthBy methods remove
 * the ball quietly once bombHealth reaches zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Cannonball : MonoBehaviour
{
	public AudioClip explosionSound;
	public AudioClip shootSound;
	public Transform yourMovementObject;
	public Transform gameoverScreen;
	public Transform InstancegameoverScreen;
	public Transform gameOverMenu;
	public Transform InstancevictorygameOverMenu;
	public MaxPosition MaxPosition;
	public float randomRate;
	public float moveSpeed;
	public Transform boomEffect;
	public List<GameObject> fishInTrigger;
	public float turnSpeed;
	public int turnAngleLow;
	public int turnAngleMax;
	public float timer;
	public Transform fire;
	public int bombHealth;
	public Transform deadfisheseffect;
	private int randomRotate;
	private float RandomX;
	private int RandomY;

	public Cannonball()
	{
		this.randomRate = 1f;
		this.moveSpeed = 1f;
		this.turnSpeed = 0.1f;
		this.turnAngleLow = -5;
		this.turnAngleMax = 5;
	}

	/// <summary>
	/// The launch sound plays on spawn, and the whole view becomes the bounds. fire sits at depth
	/// -1 until the first wall bounce moves it to -4.
	/// </summary>
	public virtual void Start()
	{
		AudioSource.PlayClipAtPoint(this.shootSound, this.transform.position);
		Vector2 position;
		Vector3 firePosition = this.fire.position;
		firePosition.z = -1;
		this.fire.position = firePosition;
		position = new Vector2(0f, 0f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.MaxPosition.DownMaxPositionX = position.x;
		position = new Vector2(1f, 0f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.MaxPosition.UpMaxPositionX = position.x;
		position = new Vector2(0f, 0f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.MaxPosition.DownMaxPositionY = position.y;
		position = new Vector2(0f, 1f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.MaxPosition.UpMaxPositionY = position.y;
	}

	public virtual void Update()
	{
		// Scheduled like the shark: queued each frame and cancelled inside RandomlyMove, giving a
		// new wobble about every randomRate seconds.
		this.Invoke("RandomlyMove", this.randomRate);
		// Once timer reaches zero the ball explodes. Destroy is deferred, so the rest of this
		// frame's movement still runs.
		this.timer -= Time.deltaTime;
		if (! (this.timer > 0)) this.KillNearbyNoobfishes();
		this.yourMovementObject.Translate(new Vector2(1f, 0f) * this.moveSpeed * Time.deltaTime);
		this.transform.Rotate(new Vector3(0f, 0f, this.randomRotate) * this.turnSpeed * Time.deltaTime);
		Vector3 position;
		Vector3 firePosition;
		Vector3 ownPosition;
		// Side limits sit 0.3 units inside the view. On contact the ball is clamped, flipped half
		// a turn about the up axis, and its depths are reset: fire to -4, itself to -5.
		if (! (this.yourMovementObject.transform.position.x <= this.MaxPosition.UpMaxPositionX - 0.3f)) {
			position = this.yourMovementObject.transform.position;
			position.x = this.MaxPosition.UpMaxPositionX - 0.3f;
			this.yourMovementObject.transform.position = position;
			this.transform.RotateAround(Vector3.up, Mathf.PI);
			firePosition = this.fire.position;
			firePosition.z = -4;
			this.fire.position = firePosition;
			ownPosition = this.transform.position;
			ownPosition.z = -5;
			this.transform.position = ownPosition;
		} else if (! (this.yourMovementObject.transform.position.x >= this.MaxPosition.DownMaxPositionX + 0.3f)) {
			position = this.yourMovementObject.transform.position;
			position.x = this.MaxPosition.DownMaxPositionX + 0.3f;
			this.yourMovementObject.transform.position = position;
			this.transform.RotateAround(Vector3.up, Mathf.PI);
			firePosition = this.fire.position;
			firePosition.z = -4;
			this.fire.position = firePosition;
			ownPosition = this.transform.position;
			ownPosition.z = -5;
			this.transform.position = ownPosition;
		}

		// The top is inset by 0.3 but the bottom is not. The ranges feed RandomlyMove: [-40, 0) at
		// the top, [0, 40) at the bottom, otherwise [-4, 5), which is -4 to 4 since the integer
		// maximum is excluded.
		if (! (this.yourMovementObject.transform.position.y <= this.MaxPosition.UpMaxPositionY - 0.3f)) {
			position = this.yourMovementObject.transform.position;
			position.y = this.MaxPosition.UpMaxPositionY - 0.3f;
			this.yourMovementObject.transform.position = position;
			this.turnAngleMax = 0;
			this.turnAngleLow = -40;
		} else if (! (this.yourMovementObject.transform.position.y >= this.MaxPosition.DownMaxPositionY)) {
			position = this.yourMovementObject.transform.position;
			position.y = this.MaxPosition.DownMaxPositionY;
			this.yourMovementObject.transform.position = position;
			this.turnAngleLow = 0;
			this.turnAngleMax = 40;
		} else {
			this.turnAngleLow = -4;
			this.turnAngleMax = 5;
		}
	}

	public virtual void RandomlyMove()
	{
		this.randomRotate = UnityEngine.Random.Range(this.turnAngleLow, this.turnAngleMax);
		this.CancelInvoke("RandomlyMove");
	}

	/// <summary>
	/// A ball shot down is removed with no explosion, sound or fish kills.
	/// </summary>
	public virtual void decreaseHealthBy1()
	{
		this.bombHealth--;
		if (this.bombHealth <= 0) UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void decreaseHealthBy2()
	{
		this.bombHealth -= 2;
		if (this.bombHealth <= 0) UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void decreaseHealthBy3()
	{
		this.bombHealth -= 3;
		if (this.bombHealth <= 0) UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Only NoobFish-tagged objects are tracked. Exit removes one matching entry.
		if (other.gameObject.tag == "NoobFish") {
			Debug.Log("inn: " + other.gameObject.ToString());
			this.fishInTrigger.Add(other.gameObject);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "NoobFish") {
			Debug.Log("ut: " + other.gameObject.ToString());
			this.fishInTrigger.Remove(other.gameObject);
		}
	}

	public virtual void KillNearbyNoobfishes()
	{
		// The sound and boom effect appear at the x and y of the movement object.
		AudioSource.PlayClipAtPoint(this.explosionSound, this.transform.position);
		Vector2 position = new Vector2(this.yourMovementObject.position.x, this.yourMovementObject.position.y);
		UnityEngine.Object.Instantiate(this.boomEffect, position, Quaternion.identity);
		foreach (GameObject fish in this.fishInTrigger) {
			// Unity's bool test is false for destroyed objects, so fish destroyed elsewhere while
			// still listed are skipped.
			if (fish) {
				position = new Vector2(fish.transform.position.x, fish.transform.position.y);
				UnityEngine.Object.Instantiate(this.deadfisheseffect, position, Quaternion.identity);
				UnityEngine.Object.Destroy(fish.gameObject);
			}
		}

		UnityEngine.Object.Destroy(this.gameObject);
	}

	/// <summary>
	/// Same placement as the shark's version, but at depth -8.
	/// </summary>
	public virtual void IntstantiateGameOverMenu()
	{
		Vector3 position = new Vector3(0.5f, 0.65f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.InstancegameoverScreen = (Transform) UnityEngine.Object.Instantiate(this.gameoverScreen, position, Quaternion.identity);
		Vector3 screenPosition = this.InstancegameoverScreen.position;
		screenPosition.z = -8;
		this.InstancegameoverScreen.position = screenPosition;
		position = new Vector3(0.23f, 0.2f);
		position = Camera.main.ViewportToWorldPoint(position);
		this.InstancevictorygameOverMenu = (Transform) UnityEngine.Object.Instantiate(this.gameOverMenu, position, Quaternion.identity);
		Vector3 menuPosition = this.InstancevictorygameOverMenu.position;
		menuPosition.z = -8;
		this.InstancevictorygameOverMenu.position = menuPosition;
	}

	public virtual void Main()
	{
	}
}
