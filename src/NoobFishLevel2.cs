using UnityEngine;

/// <summary>
/// Wandering fish that drops coins, chases food when hungry and levels up per meal.
/// </summary>
public class NoobFishLevel2 : MonoBehaviour {

//Movement & Rendom

public Transform yourMovementObject;


public float randomRate = 1f;
public float moveSpeed = 1f;
public float dropTimer;
public float randomCrap;

public Transform prefabCoin;
public Transform instanceCoin;

public int fishLevel;       //Level of the fish
public Transform targetFood;
public bool haveTarget;

public float turnSpeed = 0.1f;

public int turnAngleLow = -5;
public int turnAngleMax = 5;

private int RandomX;
// These can be negative or positive to determine direction and turning
// values.
private int RandomY;
private int forrigeRandomX;
private int randomRotate;

public float hungerTimer;
public bool hungry;

public bool shallRotate = true;

public Vector3 initialAngles;
public Vector3 curAngels;
public bool facedLeft;

public MaxPosition MaxPosition;

// Use this for initialization
public virtual void Start () {

    // Fixed world bounds, unlike Goldfish, so they do not follow the camera size.
    MaxPosition.UpMaxPositionX = 6;
    MaxPosition.DownMaxPositionX = -6;
    MaxPosition.UpMaxPositionY= 4;
    MaxPosition.DownMaxPositionY = -1;

    fishLevel = 0;

    // Int Range gives 0 or 1, so the fish starts flipped half the time.
    int side = Random.Range(0,2);
    Debug.Log(side);

    if(side == 1)
        transform.RotateAround(Vector3.up, 180* Mathf.Deg2Rad);

    // Next coin comes 15 to 29 seconds after the last.
    randomCrap = Random.Range(15,30);
}

// Update is called once per frame
public virtual void Update () {

    Invoke("RandomlyMove", randomRate);
    // The Character is moved in the direction it is looking at.

    dropTimer += Time.deltaTime;

    // DropACoin resets dropTimer, so only one coin falls per interval.
    if(dropTimer> randomCrap){

        DropACoin();

    }

    //This is our modified stuff

    //If we have target, move towards it and deal with it~!
     if(targetFood != null){
        Vector2 targetPos = new Vector2(targetFood.position.x, targetFood.position.y);
        // Moving on transform while the check below reads yourMovementObject; they must be the
        // same object for the catch to work.
        transform.position = Vector3.MoveTowards(transform.position, targetPos, moveSpeed*6 * Time.deltaTime);

        // Exact float equality; the food is eaten only once MoveTowards lands exactly on it.
        if(targetFood.position.x == yourMovementObject.position.x){

            Destroy(targetFood.gameObject);
            haveTarget = false;
            // fishLevel is only raised here; Start sets it back to 0.
            fishLevel++;
            hungry = false;
        }

    }else{  //if we dont have target , random walk

        // Forces unset the target to avoid multiple target bugs... shouldnt be necessary but hey!
        haveTarget = false;
        yourMovementObject.Translate(new Vector3(RandomX, 0, 0) * moveSpeed * Time.deltaTime);
        // Turning the Character Upwards or Downwards along calculated 'turning direction'
        transform.Rotate(new Vector3(0, 0, randomRotate) * turnSpeed * Time.deltaTime);
    }
        // Changing direction if hitting edge, therfore bouncing around the screen... BADDUM
        if(yourMovementObject.transform.position.x > MaxPosition.UpMaxPositionX){

            // Clamped exactly at the bound with no margin.
            float setPos = MaxPosition.UpMaxPositionX;
            Vector3 MaximumTotheRight = yourMovementObject.transform.position;
            MaximumTotheRight.x = setPos;
            yourMovementObject.transform.position =  MaximumTotheRight;
            transform.RotateAround(Vector3.up, 180* Mathf.Deg2Rad);
            // facedLeft tracks the last wall hit, not the start flip.
            facedLeft = true;

        }else if(yourMovementObject.transform.position.x < MaxPosition.DownMaxPositionX){

            float setPos = MaxPosition.DownMaxPositionX;
            Vector3 MaximumToTheLeft = yourMovementObject.transform.position;
            MaximumToTheLeft.x = setPos;
            yourMovementObject.transform.position = MaximumToTheLeft;
            facedLeft = false;
            transform.RotateAround(Vector3.up, 180* Mathf.Deg2Rad);
        // If none of the above are true then simply continue on without actually bouncing off edge
        }else{
            // This resets the turn range, then the y checks below overwrite it.
            turnAngleMax = 5;
            turnAngleLow = -5;
        }

        //Same around y
        if(yourMovementObject.transform.position.y > MaxPosition.UpMaxPositionY){

            float setPos = MaxPosition.UpMaxPositionY;
            Vector3 MaximumUp = yourMovementObject.transform.position;
            MaximumUp.y = setPos;
            yourMovementObject.transform.position = MaximumUp;
            turnAngleMax = 0;
            turnAngleLow = -20;
        }else if(yourMovementObject.transform.position.y < MaxPosition.DownMaxPositionY){

            float setPos = MaxPosition.DownMaxPositionY;
            Vector3 MaximumDown = yourMovementObject.transform.position;
            MaximumDown.y = setPos;
            yourMovementObject.transform.position = MaximumDown;
            turnAngleLow = 0;
            turnAngleMax = 20;
        }else{
            turnAngleMax = 5;
            turnAngleLow = -5;
        }

        // Hunger counts up even while chasing food.
        hungerTimer += Time.deltaTime;

        //Getting hungry
        if(hungerTimer > 20){
            // Timer resets on becoming hungry, so hunger returns 20 seconds after each.
            hungry = true;
            hungerTimer = 0;
        }

}

public virtual void RandomlyMove () {

    // Stored but not read.
    forrigeRandomX = RandomX;


    // RandomX is 1 or 2 because the int maximum is excluded.
    RandomX = Random.Range(1,3);
    randomRotate = Random.Range(turnAngleLow,turnAngleMax);
    RandomY = Random.Range(-2,2);



    // This is kind of overkill, but it is imperative to use a CancelInvoke
    // since we need to recalculate the direction the Character is moving
    // and the direction that the Character is turning in.
    CancelInvoke("RandomlyMove"); 

}

/// <summary>
/// Spawns a coin at the fish and schedules the next.
/// </summary>
public virtual void DropACoin (){

    Vector2 randomdropPosition = new Vector2(yourMovementObject.position.x, yourMovementObject.position.y);

    // The cast needs prefabCoin to be a Transform reference.
    instanceCoin = (Transform)Instantiate(prefabCoin,randomdropPosition,Quaternion.identity);

    randomCrap = Random.Range(15,30);
   
    dropTimer = 0;

}

/// <summary>
/// Only food tagged Finish is targeted, and only one at a time.
/// </summary>
public virtual void OnTriggerEnter ( Collider other  ) {

    // If he hits the tag Finish while hungry and without a target, he targets it
    if(other.gameObject.tag == "Finish" && hungry && !haveTarget){

        //Sets us our target and not able to go for more food
        targetFood = other.gameObject.transform;
        haveTarget = true;

    }


}

/// <summary>
/// Leaving the trigger drops the target, so the fish stops chasing food that falls out of reach.
/// </summary>
public virtual void OnTriggerExit ( Collider other  ) {

    //Checks if the object exited is well.... our target and because of that, then unsets the target.
    if(other.gameObject.transform == targetFood){

        targetFood = null;
        haveTarget = false;

    }


}

}
