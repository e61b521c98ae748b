using UnityEngine;
using System.Collections;

/// <summary>
/// Moves a coin straight down each frame, slowed when either turtle flag is stored in PlayerPrefs.
/// </summary>
public class CoinFall : MonoBehaviour {

public Transform coin;
public float fallSpeed = 1;
public float tempMoveSpeed;

public static bool destroy;


public float fallYValue;

// Use this for initialization
public virtual void Start () {

     if(PlayerPrefs.GetInt("Turtle")==1 || PlayerPrefs.GetInt("ArmorTurtle") ==1){

        fallSpeed = 0.6f;

    }

}

// Update is called once per frame
public virtual void Update () {

// Speed is 2 world units per second at fallSpeed 1, so 1.2 with a turtle owned.
coin.Translate(Vector2.down * 2 * fallSpeed * Time.deltaTime);

}

/// <summary>
/// The wait is always 3 seconds; the seconds argument is ignored. A stop that comes during
/// another keeps the speed that the first one saved.
/// </summary>
public virtual IEnumerator StopForSeconds (float seconds) {

    if(fallSpeed != 0)
        tempMoveSpeed = fallSpeed;
    fallSpeed = 0;

    yield return new WaitForSeconds(3);

    fallSpeed = tempMoveSpeed;

}

}
