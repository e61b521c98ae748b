using UnityEngine;
using System.Collections;

/// <summary>
/// Predator that starves on a timer, eats hungry NoobFish and drops gold bars.
/// </summary>
public class Piraya : MonoBehaviour {

public Transform yourMovementObject;

public float randomRate = 1f;
public float moveSpeed = 1f;
public float turnSpeed = 0.2f;

public float randomRotate;

public int turnAngleLow = -5;
public int turnAngleMax = 5;

public Transform prefabGoldbar;
public Transform instanceGoldbar;

public Transform gameoverScreen;
public Transform InstancegameoverScreen;

public Animator animationPiraya;

public Animator animationTargetFish;

public Transform gameOverMenu;
public Transform InstancevictorygameOverMenu;

public bool hungry;
/// <summary>
/// Counts down from 40 and is reset to 40 after each meal.
/// </summary>
public float hungryTimer = 40;

public int fishLevel;
public int fishLevelUpCounter;

public int levelUpLimit;

public Transform DeadPirayaEffect;

public Transform targetFish;
public bool haveTarget;

public Sprite newSprite;

private int RandomX;
// These can be negative or positive to determine direction and turning
// values.
private int RandomY;

public MaxPosition MaxPosition;


// Use this for initialization
public virtual void Start () {

    //Is piraya hungry?
    hungry = false;

    // Needs an Animator in a child; without one the SetInteger calls throw.
    animationPiraya = (Animator) this.GetComponentInChildren(typeof(Animator));

    //Setting up the maximum positions the fish can go on screen.

    Vector2 MinPositionX = new Vector2(0,0);
    MinPositionX = Camera.main.ViewportToWorldPoint(MinPositionX);
    MaxPosition.DownMaxPositionX = MinPositionX.x;

    // Bounds keep it inside 0 to 98% across and 45% to 88% up the screen.
    Vector2 MaxPositionX = new Vector2(0.98f,0);
    MaxPositionX = Camera.main.ViewportToWorldPoint(MaxPositionX);
    MaxPosition.UpMaxPositionX = MaxPositionX.x;

    Vector2 MinPositionY = new Vector2(0,0.45f);
    MinPositionY = Camera.main.ViewportToWorldPoint(MinPositionY);
    MaxPosition.DownMaxPositionY = MinPositionY.y;

    Vector2 MaxPositionY = new Vector2(0,0.88f);
    MaxPositionY = Camera.main.ViewportToWorldPoint(MaxPositionY);
    MaxPosition.UpMaxPositionY = MaxPositionY.y;

    int side = Random.Range(0,2);
        if(side == 1)
        transform.RotateAround(Vector3.up, 180* Mathf.Deg2Rad);


}

// Update is called once per frame
public virtual void Update () {

    Invoke("RandomlyMove", randomRate);
    // The Character is moved in the direction it is looking at.

    hungryTimer-= Time.deltaTime; //40 seconds rate of starvation

    //While between 38 and 16 seconds are left, the animator's Eating state is set back to 0.
    if(hungryTimer <=38 && hungryTimer >= 16){
        
    animationPiraya.SetInteger("Eating",0);

    }

    if(hungryTimer <= 15){

        hungry = true;
        animationPiraya.SetInteger("Eating",1);

    }
    // This branch runs on every frame while the timer stays at or below 0, starting a new check
    // each time until the object is gone.
    if(hungryTimer <= 0){


         PirayaDead();
        // The coroutine lives on this component, and the object is destroyed just above, so the
        // check may not run.
        StartCoroutine(checkIfGameOver());
    }

    //Target ready.
    if(targetFish != null && hungry){

        
        Vector2 targetPos = new Vector2(targetFish.position.x, targetFish.position.y);
        Vector3 diff = targetFish.position - transform.position;

        Debug.Log(diff);

        // Rolls by the vertical gap, so a target above tilts it one way and below the other.
        transform.Rotate(new Vector3(0, 0, diff.y) * turnSpeed * Time.deltaTime);
        // 7 times moveSpeed toward the fish while chasing.
        transform.position = Vector3.MoveTowards(transform.position, targetPos, moveSpeed*7 * Time.deltaTime);


       

        float distanceCounter = Vector2.Distance(transform.position, targetFish.transform.position);
        Debug.Log(distanceCounter);


        // Eats within 1 world unit; target is destroyed and a gold bar dropped.
        if(distanceCounter < 1){


            hungryTimer = 40;

            Destroy(targetFish.gameObject);


            DropGoldbar();

            haveTarget = false;

            hungry = false;

        }


    }else{  //if we dont have target , random walk

        haveTarget = false;
        // Only moves when not chasing or not hungry.
        yourMovementObject.Translate(new Vector2(RandomX, 0) * moveSpeed * Time.deltaTime);
        // Turning the Character Upwards or Downwards along calculated 'turning direction'
        transform.Rotate(new Vector3(0, 0, randomRotate) * turnSpeed * Time.deltaTime);
    }
        // Changing direction if hitting edge, therfore bouncing around the screen... BADDUM
        if(yourMovementObject.transform.position.x > MaxPosition.UpMaxPositionX){

            float setPos = MaxPosition.UpMaxPositionX;
            Vector3 MaximumTotheRight = yourMovementObject.transform.position;
            MaximumTotheRight.x = setPos;
            yourMovementObject.transform.position =  MaximumTotheRight;
            transform.RotateAround(Vector3.up, 180* Mathf.Deg2Rad);

        }else if(yourMovementObject.transform.position.x < MaxPosition.DownMaxPositionX){

            float setPos = MaxPosition.DownMaxPositionX;
            Vector3 MaximumToTheLeft = yourMovementObject.transform.position;
            MaximumToTheLeft.x = setPos;
            yourMovementObject.transform.position = MaximumToTheLeft;
            transform.RotateAround(Vector3.up, 180* Mathf.Deg2Rad);
        }

        if(yourMovementObject.transform.position.y > MaxPosition.UpMaxPositionY){

            float setPos = MaxPosition.UpMaxPositionY;
            Vector3 MaximumUp = yourMovementObject.transform.position;
            MaximumUp.y = setPos;
            yourMovementObject.transform.position = MaximumUp;
            turnAngleMax = 0;
            // Turn range is wider than the other fish: 30 at edges, 15 in open water.
            turnAngleLow = -30;
        }else if(yourMovementObject.transform.position.y < MaxPosition.DownMaxPositionY){

            float setPos = MaxPosition.DownMaxPositionY;
            Vector3 MaximumDown = yourMovementObject.transform.position;
            MaximumDown.y = setPos;
            yourMovementObject.transform.position = MaximumDown;
            turnAngleLow = 0;
            turnAngleMax = 30;
        }else{
            turnAngleLow = -15;
            turnAngleMax = 15;
        }


}


public virtual void RandomlyMove () {

    // Int Range: RandomX 1 or 2, randomRotate up to turnAngleMax minus 1.
    RandomX = Random.Range(1,3);
    randomRotate = Random.Range(turnAngleLow,turnAngleMax);
    RandomY = Random.Range(-2,2);

    // This is kind of overkill, but it is imperative to use a CancelInvoke
    // since we need to recalculate the direction the Character is moving
    // and the direction that the Character is turning in.
    CancelInvoke("RandomlyMove"); 
}



public virtual void OnTriggerEnter ( Collider other  ) {

    // If you hit a fish with a specific tag, and you do not have a target and if you're hungry... we set the food to target, and then we know
    // where to swim



    if(other.gameObject.tag == "NoobFish" &&  !haveTarget && hungry){

        
        animationTargetFish = (Animator) other.gameObject.GetComponentInChildren(typeof(Animator));

        // Only fish whose Hungerstate is 2 or lower are taken.
        if(animationTargetFish.GetInteger("Hungerstate") <= 2){


            targetFish = other.gameObject.transform;
            haveTarget = true;

        }

    }

}

/// <summary>
/// The target is dropped when it leaves the trigger, so a fast fish can escape.
/// </summary>
public virtual void OnTriggerExit ( Collider other  ) {

    //Checks if the object exited is well.... our target and because of that, then unsets the target.
    if(other.gameObject.transform == targetFish){

        targetFish = null;
        haveTarget = false;

    }


}

//Drop money

public virtual void DropGoldbar (){

    Vector2 randomdropPosition = new Vector2(yourMovementObject.position.x, yourMovementObject.position.y);

    instanceGoldbar = (Transform)Instantiate(prefabGoldbar,randomdropPosition,Quaternion.identity);

    // z is forced to 0 so the bar sits on the play plane.
    Vector3 goldbarPosition = instanceGoldbar.position;
    goldbarPosition.z = 0;
    instanceGoldbar.position = goldbarPosition;

}

/// <summary>
/// Places the game over screen and menu in viewport space, in front at z -5.
/// </summary>
public virtual void IntstantiateGameOverMenu (){

    Vector3 gameoverPosition = new Vector3(0.5f,0.65f);
    gameoverPosition = Camera.main.ViewportToWorldPoint(gameoverPosition);

    InstancegameoverScreen = (Transform)Instantiate(gameoverScreen,gameoverPosition,Quaternion.identity);
    gameoverPosition = InstancegameoverScreen.position;
    gameoverPosition.z = -5;
    InstancegameoverScreen.position = gameoverPosition;


    Vector3 menuPosition = new Vector3(0.23f, 0.2f);
    menuPosition = Camera.main.ViewportToWorldPoint(menuPosition);

    InstancevictorygameOverMenu = (Transform)Instantiate(gameOverMenu,menuPosition,Quaternion.identity);
    menuPosition = InstancevictorygameOverMenu.position;
    menuPosition.z = -5;
    InstancevictorygameOverMenu.position = menuPosition;
}


/// <summary>
/// Waits 5 seconds so remaining fish and gold settle before checking.
/// </summary>
public virtual IEnumerator checkIfGameOver (){


    yield return new WaitForSeconds(5);

    // Game over needs no fish left and under 100 gold; otherwise the game goes on.
    if(SpawnTheMenu.fishCount < 1 && GoldScore.playersGold < 100){

        IntstantiateGameOverMenu();

        Debug.Log("GAMEOVERFORFAEN");

    }

}


/// <summary>
/// Spawns the death effect at the piraya, then destroys it.
/// </summary>
public virtual void PirayaDead(){


    Vector2 randomdropPosition = new Vector2(yourMovementObject.position.x, yourMovementObject.position.y);

    Instantiate(DeadPirayaEffect,randomdropPosition,Quaternion.identity);

   Destroy(yourMovementObject.gameObject);

}




}
