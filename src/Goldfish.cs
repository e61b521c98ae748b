using UnityEngine;

[System.Serializable]
public class MaxPosition {
    public float UpMaxPositionX;
    public float DownMaxPositionX;

    public float UpMaxPositionY;

    public float DownMaxPositionY;

    public MaxPosition () {
    }

}
/// <summary>
/// Wandering fish that earns gold on a timer and bounces off the camera edges.
/// </summary>
public class Goldfish : MonoBehaviour {

public Transform yourMovementObject;
public MaxPosition MaxPosition;

public float randomRate = 1f;
public float moveSpeed = 1f;
public float turnSpeed = 0.1f;

public int turnAngleLow = -5;
public int turnAngleMax = 5;

public int amountOfGold;

public float passiveGoldtimer;
public int passiveGoldtimeLimit;

// These can be negative or positive to determine direction and turning
// values.
private int randomRotate;
// These can be negative or positive to determine direction and turning
// values.
public int RandomX;
private int RandomY;

// Use this for initialization
public virtual void Start () {

    // Bounds come from the main camera, so they follow its view; the bottom is raised to 10% of
    // the screen height.
    Vector2 MinPositionX = new Vector2(0,0);
    MinPositionX = Camera.main.ViewportToWorldPoint(MinPositionX);
    MaxPosition.DownMaxPositionX = MinPositionX.x;

    Vector2 MaxPositionX = new Vector2(1,0);
    MaxPositionX = Camera.main.ViewportToWorldPoint(MaxPositionX);
    MaxPosition.UpMaxPositionX = MaxPositionX.x;

    Vector2 MinPositionY = new Vector2(0,0.1f);
    MinPositionY = Camera.main.ViewportToWorldPoint(MinPositionY);
    MaxPosition.DownMaxPositionY = MinPositionY.y;

    Vector2 MaxPositionY = new Vector2(0,1);
    MaxPositionY = Camera.main.ViewportToWorldPoint(MaxPositionY);
    MaxPosition.UpMaxPositionY = MaxPositionY.y;

}

// Update is called once per frame
public virtual void Update () {

    passiveGoldtimer += Time.deltaTime;
    // With passiveGoldtimeLimit at 0 the gold is added every frame.
    if(passiveGoldtimer >= passiveGoldtimeLimit){
        GoldScore.playersGold += amountOfGold;
        passiveGoldtimer = 0;
    }

    // Invoke is queued every frame, but RandomlyMove cancels all pending calls, so a new direction
    // comes about once per randomRate only if frames are slower than that.
    Invoke("RandomlyMove", randomRate);
    // The Character is moved in the direction it is looking at.
    yourMovementObject.Translate(new Vector3(RandomX, 0, 0) * moveSpeed * Time.deltaTime);
    // Turning the Character Upwards or Downwards along calculated 'turning direction'
    transform.Rotate(new Vector3(0, 0, randomRotate) * turnSpeed * Time.deltaTime);

    //Changing direction if hitting edge, therfore bouncing around the screen... BADDUM
        if(yourMovementObject.transform.position.x > MaxPosition.UpMaxPositionX-0.3f){

            // 0.3 units inside the edge on x and top, but no margin at the bottom.
            float setPos = MaxPosition.UpMaxPositionX - 0.3f;		// magic numbers
            Vector3 MaximumTotheRight = yourMovementObject.transform.position;
            MaximumTotheRight.x = setPos;
            yourMovementObject.transform.position =  MaximumTotheRight;
            // Flipping 180 degrees around y reverses the local x move, so RandomX stays positive
            // yet the fish swims back.
            transform.RotateAround(Vector3.up, 180* Mathf.Deg2Rad);

        }else if(yourMovementObject.transform.position.x < MaxPosition.DownMaxPositionX+0.3f){

            float setPos = MaxPosition.DownMaxPositionX + 0.3f;		// magic numbers
            Vector3 MaximumToTheLeft = yourMovementObject.transform.position;
            MaximumToTheLeft.x = setPos;
            yourMovementObject.transform.position = MaximumToTheLeft;
            transform.RotateAround(Vector3.up, 180* Mathf.Deg2Rad);
        }

        if(yourMovementObject.transform.position.y > MaxPosition.UpMaxPositionY-0.3f){

            float setPos = MaxPosition.UpMaxPositionY - 0.3f;
            Vector3 MaximumUp = yourMovementObject.transform.position;
            MaximumUp.y = setPos;
            yourMovementObject.transform.position = MaximumUp;
            // At the top only downward turns are picked, at the bottom only upward, so the fish
            // steers away from the edge.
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
            turnAngleLow = -4;
            turnAngleMax = 5;
        }

}
/// <summary>
/// Random.Range with ints excludes the maximum: RandomX is 1 or 2, RandomY is -2 to 1.
/// </summary>
public virtual void RandomlyMove () {

    RandomX = Random.Range(1,3);
    // With turnAngleLow equal to turnAngleMax, Range returns that value.
    randomRotate = Random.Range(turnAngleLow,turnAngleMax);
    RandomY = Random.Range(-2,2);

    // This is kind of overkill, but it is imperative to use a CancelInvoke
    // since we need to recalculate the direction the Character is moving
    // and the direction that the Character is turning in.
    CancelInvoke("RandomlyMove"); 

}

}
