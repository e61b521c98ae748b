/*
 * Drives one pufferfish enemy: each frame it drifts along its local x axis, turns at a randomly
 * chosen rate, stays inside a band in the lower part of the view, and fires a spike on a fixed
 * timer. Start turns the camera viewport into world-space limits stored in MaxPosition and sizes a
 * screen-space health bar. OnGUI draws that bar over the fish, using the screenPos that Update
 * refreshes each frame. RandomlyMove runs only through the Invoke that Update queues, and it picks
 * the speed and turn values that Update applies. The decreaseHealthBy methods lower health and
 * shrink the bar; at zero or below they spawn a death effect and sound and remove the object.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Pufferfish : MonoBehaviour
{
    public AudioClip enemyDeadSound;
    public Transform pufferfishPrefab;
    public Transform hpbarpos;
    public Transform spikePrefab;
    public Transform shootPos;
    public int numberofspikes;
    public Transform shootEffect;
    public Transform instanceshootEffect;
    public MaxPosition MaxPosition;
    public float randomRate = 1f;
    public float moveSpeed = 1f;
    public float turnSpeed = 0.1f;
    public int turnAngleLow;
    public int turnAngleMax;
    public float sharkHealth;
    public float shootTimer;
    public float shootCounter;

    public Transform prefabSharkDeadEffect;

    public Transform shoopos1;
    public Transform shoopos2;
    public Transform shoopos3;
    public Transform shoopos4;
    public Transform shoopos5;

    public Transform instanceSpike;

    public Vector2 vector;

    /// <summary>
    /// Turn rate in degrees per second before turnSpeed scaling, picked by RandomlyMove from
    /// turnAngleLow and turnAngleMax and applied by Update.
    /// </summary>
    private int randomRotate;
    private float RandomX;
    private int RandomY;

    public float barDisplay;
    public Vector2 size;
    public Texture2D progressBarEmpty;
    public Texture2D progressBarFull;
    public Vector2 screenPos;
    /// <summary>
    /// Percent of the bar that one health point is worth, fixed in Start from the starting health.
    /// </summary>
    public float lifePercentPerDmg;
    /// <summary>
    /// Only x is used: the width in pixels of the filled part of the bar, which starts at size.x
    /// and shrinks on each hit.
    /// </summary>
    public Vector2 lifeleft;

    public Vector2 HPbarSizeX = new Vector2(0, 0);
    public float HPbarSize;

    void Start()
    {
        // The stored flag cuts health by a fifth before the per-damage percentage is derived, e.g.
        // 25 becomes 20, so each point is then worth 5 percent.
        if (PlayerPrefs.GetInt("ArmorTurtle") == 1)
            sharkHealth *= 0.8f;

        lifePercentPerDmg = 100 / sharkHealth;
        Vector2 screenOrigin = new Vector2(0, 0);
        // This must run before HPbarSizeX is overwritten below, while it still holds (0,0), so
        // screenOrigin is the screen point of the world origin.
        screenOrigin = Camera.main.WorldToScreenPoint(HPbarSizeX);

        HPbarSizeX = hpbarpos.renderer.bounds.size;
        HPbarSizeX = Camera.main.WorldToScreenPoint(HPbarSizeX);

        // Subtracting the origin's screen x turns the converted renderer size into a width in
        // pixels, which OnGUI uses to centre the bar.
        HPbarSize = (HPbarSizeX.x - screenOrigin.x);

        // Only x of this point is kept, giving the left edge of the view; the y limits further
        // down keep the fish between 3 and 30 percent of the view height.
        Vector2 minPosition = new Vector2(0f, 0.8f);
        minPosition = Camera.main.ViewportToWorldPoint(minPosition);
        MaxPosition.DownMaxPositionX = minPosition.x;

        Vector2 maxPosition = new Vector2(1f, 0f);
        maxPosition = Camera.main.ViewportToWorldPoint(maxPosition);
        MaxPosition.UpMaxPositionX = maxPosition.x;

        Vector2 minPositionY = new Vector2(0f, 0.03f);
        minPositionY = Camera.main.ViewportToWorldPoint(minPositionY);
        MaxPosition.DownMaxPositionY = minPositionY.y;

        Vector2 maxPositionY = new Vector2(0f, 0.3f);
        maxPositionY = Camera.main.ViewportToWorldPoint(maxPositionY);
        MaxPosition.UpMaxPositionY = maxPositionY.y;

        // The viewport point (0.08, 0.02) goes to world space and back to screen pixels, giving
        // the bar's width and height as a share of the screen.
        size = new Vector3(0.08f, 0.02f);
        size = Camera.main.ViewportToWorldPoint(size);
        size = Camera.main.WorldToScreenPoint(size);

        lifeleft.x = size.x;
    }

    void OnGUI()
    {
        // Screen y counts up from the bottom while GUI rects count down from the top, so y is
        // flipped against pixelHeight; shifting x by half of HPbarSize centres the bar on
        // hpbarpos.
        GUI.BeginGroup(new Rect(screenPos.x - HPbarSize / 2, Camera.main.pixelHeight - screenPos.y, size.x, size.y));

        GUI.DrawTexture(new Rect(0, 0, size.x, size.y), progressBarEmpty, ScaleMode.StretchToFill, false);
        // The inner group clips to lifeleft.x, so the full texture is drawn at full width but only
        // its left part shows, e.g. 60 of 80 pixels once a quarter of the health is gone.
        GUI.BeginGroup(new Rect(0, 0, lifeleft.x, size.y));
        GUI.DrawTexture(new Rect(0, 0, size.x, size.y), progressBarFull, ScaleMode.StretchToFill, false);

        GUI.EndGroup();
        GUI.EndGroup();
    }

    void Update()
    {
        screenPos = Camera.main.WorldToScreenPoint(hpbarpos.position);

        var MovePositionZ = pufferfishPrefab.position;
        MovePositionZ.z = -5;
        pufferfishPrefab.position = MovePositionZ;

        // A new call is queued every frame; the first one to fire after randomRate seconds cancels
        // all pending ones, so the random values change about once per randomRate and not every
        // frame.
        Invoke("RandomlyMove", randomRate);

        shootCounter += Time.deltaTime;

        if (shootCounter >= shootTimer)
        {
            // Resetting to zero drops any time past shootTimer, so the gap between shots is at
            // least shootTimer and grows with frame time.
            shootCounter = 0;
            ShootSpikes();
        }

        // RandomX is always 1, so the fish moves at moveSpeed units per second along its local x;
        // the half-turn flips below reverse which way that goes on screen.
        pufferfishPrefab.Translate(new Vector3(RandomX, 0, 0) * moveSpeed * Time.deltaTime);
        transform.Rotate(new Vector3(0, 0, randomRotate) * turnSpeed * Time.deltaTime);


        if (pufferfishPrefab.transform.position.x > MaxPosition.UpMaxPositionX - 0.3f)
        {
            var MovePosition = pufferfishPrefab.transform.position;
            MovePosition.x = MaxPosition.UpMaxPositionX - 0.3f;
            pufferfishPrefab.transform.position = MovePosition;

            // Half a turn about y (the angle is in radians) reverses the direction of the local-x
            // movement, so the fish bounces off the side edge.
            transform.RotateAround(Vector3.up, Mathf.PI);
        }
        else if (pufferfishPrefab.transform.position.x < MaxPosition.DownMaxPositionX + 0.3f)
        {
            var MovePosition = pufferfishPrefab.transform.position;
            MovePosition.x = MaxPosition.DownMaxPositionX + 0.3f;
            pufferfishPrefab.transform.position = MovePosition;

            transform.RotateAround(Vector3.up, Mathf.PI);
        }

        if (pufferfishPrefab.transform.position.y > MaxPosition.UpMaxPositionY - 0.3f)
        {
            var MovePosition = pufferfishPrefab.transform.position;
            MovePosition.y = MaxPosition.UpMaxPositionY - 0.3f;
            pufferfishPrefab.transform.position = MovePosition;

            // Near the top the next turn can only be -80 to -1, and near the bottom only 0 to 79,
            // which steers the fish back into the band; a new range takes effect when RandomlyMove
            // next runs.
            turnAngleMax = 0;
            turnAngleLow = -80;
        }
        else if (pufferfishPrefab.transform.position.y < MaxPosition.DownMaxPositionY)
        {
            var MovePosition = pufferfishPrefab.transform.position;
            MovePosition.y = MaxPosition.DownMaxPositionY;
            pufferfishPrefab.transform.position = MovePosition;

            turnAngleLow = 0;
            turnAngleMax = 80;
        }
        else
        {
            turnAngleLow = -4;
            turnAngleMax = 5;
        }
    }

    void RandomlyMove()
    {
        // The integer Range excludes its maximum and returns the bound when both are equal, so
        // RandomX is 1, and randomRotate lies from turnAngleLow to turnAngleMax minus one, e.g. -4
        // to 4.
        RandomX = UnityEngine.Random.Range(1, 1);
        randomRotate = UnityEngine.Random.Range(turnAngleLow, turnAngleMax);
        RandomY = UnityEngine.Random.Range(-2, 2);
        CancelInvoke("RandomlyMove");
    }

    void ShootSpikes()
    {
        instanceshootEffect = Instantiate(shootEffect, pufferfishPrefab.position, Quaternion.identity) as Transform;

        instanceshootEffect.transform.parent = pufferfishPrefab.transform;
        // The coroutine removes the effect that instanceshootEffect refers to now, after 0.144
        // seconds.
        StartCoroutine(destroySpikeEffect());

        Vector2 vector = new Vector2(0, 0);
        vector = new Vector2(shootPos.position.x, shootPos.position.y);
        // Passing a Vector2 spawns the spike at z 0, at the x and y of shootPos.
        instanceSpike = Instantiate(spikePrefab, vector, Quaternion.identity) as Transform;
    }

    public IEnumerator destroySpikeEffect()
    {
        Transform effect = instanceshootEffect;
        yield return new WaitForSeconds(0.144f);
        Destroy(effect.gameObject);
    }


    public void decreaseHealthBy1()
    {
        // Destroy below takes effect only at the end of the frame, so the bar update after the if
        // still runs on the killing hit.
        sharkHealth -= 1;

        if (sharkHealth <= 0)
        {
            Vector2 vector = new Vector2(0, 0);
            vector = new Vector2(pufferfishPrefab.position.x, pufferfishPrefab.position.y);

            Instantiate(prefabSharkDeadEffect, vector, Quaternion.identity);
            // PlayClipAtPoint plays through a temporary source, so the sound outlives this object.
            AudioSource.PlayClipAtPoint(enemyDeadSound, transform.position);

            Destroy(this.gameObject);
        }

        // Each point removes size.x divided by the starting health, e.g. 80 pixels and 20 health
        // gives 4 pixels per hit.
        lifeleft.x = lifeleft.x - size.x * lifePercentPerDmg / 100;
    }

    public void decreaseHealthBy2()
    {
        sharkHealth -= 2;

        if (sharkHealth <= 0)
        {
            Vector2 vector = new Vector2(0, 0);
            vector = new Vector2(pufferfishPrefab.position.x, pufferfishPrefab.position.y);

            Instantiate(prefabSharkDeadEffect, vector, Quaternion.identity);
            AudioSource.PlayClipAtPoint(enemyDeadSound, transform.position);

            Destroy(this.gameObject);
        }

        // This scales the single-point step by two; health may end below zero, e.g. 1 minus 2
        // gives -1, which still counts as dead.
        lifeleft.x = lifeleft.x - 2 * (size.x * lifePercentPerDmg / 100);
    }

    public void decreaseHealthBy3()
    {
        sharkHealth -= 3;

        if (sharkHealth <= 0)
        {
            Vector2 vector = new Vector2(0, 0);
            vector = new Vector2(pufferfishPrefab.position.x, pufferfishPrefab.position.y);

            Instantiate(prefabSharkDeadEffect, vector, Quaternion.identity);
            AudioSource.PlayClipAtPoint(enemyDeadSound, transform.position);

            Destroy(this.gameObject);
        }

        lifeleft.x = lifeleft.x - 3 * (size.x * lifePercentPerDmg / 100);
    }
}
