using UnityEngine;

/// <summary>
/// Marks hunger after 5 seconds and never resets.
/// </summary>
public class FishHunger : MonoBehaviour {

public float hungerTimer;


public static bool hungry;

// Use this for initialization
public virtual void Start () {
	
}
	
// Update is called once per frame
public virtual void Update () {

hungerTimer += Time.deltaTime;
   
   if(hungerTimer > 5){

       // Static, so one fish turning hungry sets it for every instance.
       hungry = true;

   }

}

}
