using UnityEngine;

/// <summary>
/// Same fall as CoinFall, without the pause coroutine.
/// </summary>
public class Fall : MonoBehaviour {

public Transform yourMovementObject;
public float fallSpeed = 1;

public static bool destroy;

// Use this for initialization
public virtual void Start () {

    if(PlayerPrefs.GetInt("Turtle")==1 || PlayerPrefs.GetInt("ArmorTurtle") ==1){

        fallSpeed = 0.6f;

    }
	
}

// Update is called once per frame
public virtual void Update () {

	// 2 units per second at fallSpeed 1, 1.2 with a turtle owned.
	yourMovementObject.Translate(Vector2.down * 2 * fallSpeed * Time.deltaTime);

}

}
