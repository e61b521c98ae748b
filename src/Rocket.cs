/*
 * Steers a homing rocket: it wanders with random turns until its trigger touches an object tagged
 * NoobFish, then turns and moves toward that fish and explodes within one unit of it.
 * OnTriggerEnter takes the first fish that enters while no target is held and pins a crosshair to
 * it. OnTriggerExit drops the target and crosshair when that fish leaves, and Update reads
 * targetFish each frame to choose between homing and wandering. Start sets the view-wide limits in
 * MaxPosition that Update clamps against. The health methods and OnDestroy remove the rocket along
 * with any crosshair it placed.
 */
using System;
using UnityEngine;

[Serializable]
public class Rocket : MonoBehaviour
{
    public AudioClip explosionSound;
    public AudioClip shootSound;

    public Transform yourMovementObject;
    public GameObject rocketExplosionEffect;
    public Transform gameoverScreen;

    public Transform InstancegameoverScreen;
    public Transform gameOverMenu;
    public Transform InstancevictorygameOverMenu;
    public Transform crossHair;
    public Transform InstancecrossHair;
    public MaxPosition MaxPosition;

    public float randomRate = 1f;
    public float moveSpeed = 0.5f;
    public int RotSpeed = 1;
    public Transform boomEffect;

    public float turnSpeed = 0.1f;
    public int turnAngleLow = -5;
    public int turnAngleMax = 5;
    private int randomRotate;

    private float RandomX;
    private int RandomY;

    public float timer;
    public Transform fire;

    public int bombHealth;

    public Transform deadfisheseffect;
    public Transform targetFish;
    public bool haveTarget;

    void Start()
    {
        AudioSource.PlayClipAtPoint(shootSound, transform.position);

        Vector2 minPosition;
        var MovePositionZ = fire.position;
        // The fire transform sits at z -6, just behind the rocket at -7; both values are set again
        // after each edge flip in Update.
        MovePositionZ.z = -6;
        fire.position = MovePositionZ;

        // These limits span the whole view, from viewport 0 to 1 on both axes.
        minPosition = new Vector2(0f, 0f);
        minPosition = Camera.main.ViewportToWorldPoint(minPosition);
        MaxPosition.DownMaxPositionX = minPosition.x;

        Vector2 maxPosition = new Vector2(1f, 0f);
        maxPosition = Camera.main.ViewportToWorldPoint(maxPosition);
        MaxPosition.UpMaxPositionX = maxPosition.x;

        Vector2 minPositionY = new Vector2(0f, 0f);
        minPositionY = Camera.main.ViewportToWorldPoint(minPositionY);
        MaxPosition.DownMaxPositionY = minPositionY.y;

        Vector2 maxPositionY = new Vector2(0f, 1f);
        maxPositionY = Camera.main.ViewportToWorldPoint(maxPositionY);
        MaxPosition.UpMaxPositionY = maxPositionY.y;
    }

    void Update()
    {
        // This uses the same queue-and-cancel pattern as the pufferfish, so turn values refresh
        // about once per randomRate seconds.
        Invoke("RandomlyMove", randomRate);

        timer -= Time.deltaTime;

        var MovePositionZ = transform.position;
        MovePositionZ.z = -7;
        transform.position = MovePositionZ;

        if (targetFish != null)
        {
            Vector3 vectorToTarget = targetFish.position - transform.position;
            // This is the angle in degrees of the line to the target, measured from the x axis, so
            // the rocket's local x ends up pointing at the fish.
            float angle = Mathf.Atan2(vectorToTarget.y, vectorToTarget.x) * Mathf.Rad2Deg;
            Quaternion q = Quaternion.AngleAxis(angle, Vector3.forward);
            // Slerp by deltaTime times moveSpeed turns only part of the way each frame, so the
            // rocket curves toward the target instead of snapping to it.
            transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * moveSpeed);

            var RotateZ = transform.rotation;
            // Zeroing the x and y parts of the quaternion keeps only the rotation about z.
            RotateZ.x = 0;
            transform.rotation = RotateZ;

            var RotateY = transform.rotation;
            RotateY.y = 0;
            transform.rotation = RotateY;

            Vector2 destination = new Vector2(targetFish.position.x, targetFish.position.y);
            // The rocket moves straight at the fish by at most moveSpeed times deltaTime per
            // frame, whatever its facing set above.
            transform.position = Vector3.MoveTowards(transform.position, destination, moveSpeed * Time.deltaTime);

            // Vector2.Distance drops z, so only distance in the screen plane decides a hit.
            float distanceToDestination = Vector2.Distance(transform.position, targetFish.transform.position);

            if(distanceToDestination <= 1f)
            {
                // The crosshair is a child of the fish, so it goes with it; OnDestroy acts on
                // InstancecrossHair only while it is still non-null.
                Destroy(targetFish.gameObject);
                AudioSource.PlayClipAtPoint(explosionSound, transform.position);
                Vector2 vector = new Vector2(transform.position.x, transform.position.y);
                Instantiate(rocketExplosionEffect, vector, Quaternion.identity);
                Destroy(this.gameObject);
                // Destroy is deferred to the end of the frame, so this line still runs.
                haveTarget = false;

            }
        }
        else
        {
            haveTarget = false;
            // Without a target the rocket moves along yourMovementObject's local x and turns at
            // the random rate, and the edge checks below clamp that movement.
            yourMovementObject.Translate(new Vector2(1, 0) * moveSpeed * Time.deltaTime);
            transform.Rotate(new Vector3(0, 0, randomRotate) * turnSpeed * Time.deltaTime);
        }
        

        // Body bounce
        if (yourMovementObject.transform.position.x > MaxPosition.UpMaxPositionX - 0.3f)
        {
            var MovePosition = yourMovementObject.transform.position;
            MovePosition.x = MaxPosition.UpMaxPositionX - 0.3f;
            yourMovementObject.transform.position = MovePosition;

            // After the half-turn, the z values of fire and rocket are set back to -6 and -7,
            // keeping their depth order.
            transform.RotateAround(Vector3.up, Mathf.PI);

            var firePosition = fire.position;
            firePosition.z = -6;
            fire.position = firePosition;

            var ownPosition = transform.position;
            ownPosition.z = -7;
            transform.position = ownPosition;
        }
        else if (yourMovementObject.transform.position.x < MaxPosition.DownMaxPositionX + 0.3f)
        {
            var MovePosition = yourMovementObject.transform.position;
            MovePosition.x = MaxPosition.DownMaxPositionX + 0.3f;
            yourMovementObject.transform.position = MovePosition;

            transform.RotateAround(Vector3.up, Mathf.PI);

            var firePosition = fire.position;
            firePosition.z = -6;
            fire.position = firePosition;

            var ownPosition = transform.position;
            ownPosition.z = -7;
            transform.position = ownPosition;
        }

        if (yourMovementObject.transform.position.y > MaxPosition.UpMaxPositionY - 0.3f)
        {
            var MovePosition = yourMovementObject.transform.position;
            MovePosition.y = MaxPosition.UpMaxPositionY - 0.3f;
            yourMovementObject.transform.position = MovePosition;

            // Limits of 40 here, against 80 for the pufferfish, make the rocket steer away from
            // the top and bottom more gently.
            turnAngleMax = 0;
            turnAngleLow = -40;
        }
        else if (yourMovementObject.transform.position.y < MaxPosition.DownMaxPositionY)
        {
            var MovePosition = yourMovementObject.transform.position;
            MovePosition.y = MaxPosition.DownMaxPositionY;
            yourMovementObject.transform.position = MovePosition;

            turnAngleLow = 0;
            turnAngleMax = 40;
        }
        else
        {
            turnAngleLow = -4;
            turnAngleMax = 5;
        }
    }

    void RandomlyMove()
    {
        randomRotate = UnityEngine.Random.Range(turnAngleLow, turnAngleMax);
        CancelInvoke("RandomlyMove");
    }

    public void decreaseHealthBy1()
    {
        // Reaching zero or below destroys the rocket, and OnDestroy then removes its crosshair.
        bombHealth--;
        if (bombHealth <= 0)
        {
            Destroy(this.gameObject);
        }
    }

    public void decreaseHealthBy2()
    {
        bombHealth -= 2;
        if (bombHealth <= 0)
        {
            Destroy(this.gameObject);
        }
    }

    public void decreaseHealthBy3()
    {
        bombHealth -= 3;
        if (bombHealth <= 0)
        {
            Destroy(this.gameObject);
        }
    }

    void OnDestroy()
    {
        if (InstancecrossHair != null)
            Destroy(InstancecrossHair.gameObject);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "NoobFish")
        {
            // haveTarget lets the first fish win; fish entering later are ignored until the target
            // is cleared.
            if (haveTarget == false)
            {
                targetFish = other.gameObject.transform;
                haveTarget = true;

                Vector2 vector = new Vector2(other.gameObject.transform.position.x, other.gameObject.transform.position.y);
                InstancecrossHair = (Transform)Instantiate(crossHair, vector, Quaternion.identity);
                
                var MovePositionZ = InstancecrossHair.position;
                MovePositionZ.z = -7;
                InstancecrossHair.position = MovePositionZ;

                InstancecrossHair.parent = other.gameObject.transform;

                // Only local x and y are zeroed, so the crosshair centres on the fish it is now
                // parented to while its z stays as set above.
                var MovePosition = InstancecrossHair.localPosition;
                MovePosition.x = 0;
                InstancecrossHair.localPosition = MovePosition;

                var MovePosition2 = InstancecrossHair.localPosition;
                MovePosition2.y = 0;
                InstancecrossHair.localPosition = MovePosition2;
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        // Only the current target leaving clears the lock; Update then falls back to wandering,
        // and a new fish can be taken.
        if (other.gameObject.transform == targetFish)
        {
            Destroy(InstancecrossHair.gameObject);
            targetFish = null;
            haveTarget = false;
        }
    }
}
