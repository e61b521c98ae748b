using UnityEngine;

/// <summary>
/// Holds a speed and target but has no behaviour yet.
/// </summary>
public class MoveToFood : MonoBehaviour {

public float speed = 5f;  //The initial speed
public Transform food;    //Where our food is located

// Use this for initialization
public virtual void Start () {

}

// Update is called once per frame
public virtual void Update ()
{

}

}
