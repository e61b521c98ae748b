/*
 * Moves a spike fired by the pufferfish: after half a second of waiting it travels along its local
 * y axis at z 0. When its trigger meets an object tagged noobfishhitbox, it destroys that hitbox's
 * parent, spawns a death effect there and removes itself. The health methods let the spike be shot
 * down, spawning a separate effect.
 */
using System;
using UnityEngine;

[Serializable]
public class Spike : MonoBehaviour
{
    public Transform spikePrefab;
    public float randomRate = 1f;
    public float moveSpeed = 1f;
    public int sharkHealth = 1;
    public Transform deadfishEffect;
    public bool target;

    public Transform prefabSpikeDeadEffect;
    public Transform gameoverScreen;

    public Transform InstancegameoverScreen;
    public Transform gameOverMenu;
    public Transform InstancevictorygameOverMenu;

    public float startCounter;

    void Start()
    {
        target = false;
    }

    void Update()
    {
        // startCounter counts up from zero, so the spike rests where it spawned for the first 0.5
        // seconds and then moves at half of moveSpeed units per second.
        startCounter += Time.deltaTime;
        if (startCounter >= 0.5f)
        {
            var MovePositionZ = spikePrefab.position;
            MovePositionZ.z = 0f;
            spikePrefab.position = MovePositionZ;

            spikePrefab.Translate(new Vector3(0, 0.5f, 0) * moveSpeed * Time.deltaTime);
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "noobfishhitbox")
        {
            // Destroy is deferred to the end of the frame, so this flag stops a second hitbox
            // touched in the same frame from also being destroyed.
            if (target == false)
            {
                target = true;
                // The hitbox is a child of the fish, so destroying its parent removes the fish and
                // the hitbox together.
                Destroy(other.transform.parent.gameObject);
                Instantiate(deadfishEffect, other.transform.position, Quaternion.identity);
                Destroy(this.gameObject);
            }
        }
    }

    public void decreaseHealthBy1()
    {
        // With the default health of 1, any of these methods destroys the spike on the first hit.
        sharkHealth--;
        if (sharkHealth <= 0)
        {
            Vector2 vector = new Vector2(0, 0);
            vector = new Vector2(spikePrefab.position.x, spikePrefab.position.y);

            Instantiate(prefabSpikeDeadEffect, vector, Quaternion.identity);

            Destroy(this.gameObject);
        }
    }

    public void decreaseHealthBy2()
    {
        sharkHealth -= 2;
        if (sharkHealth <= 0)
        {
            Vector2 vector = new Vector2(0, 0);
            vector = new Vector2(spikePrefab.position.x, spikePrefab.position.y);

            Instantiate(prefabSpikeDeadEffect, vector, Quaternion.identity);

            Destroy(this.gameObject);
        }
    }

    public void decreaseHealthBy3()
    {
        sharkHealth -= 3;
        if (sharkHealth <= 0)
        {
            Vector2 vector = new Vector2(0, 0);
            vector = new Vector2(spikePrefab.position.x, spikePrefab.position.y);

            Instantiate(prefabSpikeDeadEffect, vector, Quaternion.identity);

            Destroy(this.gameObject);
        }
    }
}
