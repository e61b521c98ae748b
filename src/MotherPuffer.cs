using UnityEngine;
using System.Collections;

/// <summary>
/// Boss that wanders inside a screen box, spawns kids on a cooldown, shoots spikes on a timer and
/// draws its own health bar with OnGUI.
/// </summary>
public class MotherPuffer : MonoBehaviour {

	public float startTimer;
	public float CoolDown;

	public Transform kid;
	public Transform Instancekid;
	public int kidCount;
		
	public AudioClip enemyDeadSound;


	public Transform pufferfishPrefab;
	public Transform hpbarpos;
	
	//these are the variables used to spawn spikes by shooting out of its mouth;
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
	
	private int randomRotate;
	
	private float RandomX;
	private int RandomY;
	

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
	//the variables used to create the health bar as well as the hp will be colored and grey
	public float barDisplay; //0-1
	public Vector2 size;//The size of the healthbar and the health that we want to decrease
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	
	public Vector2 screenPos;
	public float lifePercentPerDmg;
	public Vector2 lifeleft; 
	public Vector2 HPbarSizeX;
	public float HPbarSize;

	public virtual void Start()
	{
		//two equations that are used to make the boss easier.
		if(PlayerPrefs.GetInt("ArmorTurtle") == 1)
			{
				sharkHealth *= 0.8f;
			}
			
			// Percent of the bar one point of damage removes; with 50 health this is 2, so each
			// hit takes 2% of the bar width. Zero health here would divide by zero.
			lifePercentPerDmg = 100/sharkHealth;
		kidCount = 1;

		//the below technique is used to calculate the hp bar size
		Vector2 remove = new Vector2(0,0);//in this line, however, we want to remove the x value.
		// The screen x of the first HPbarSizeX value is taken before that field is overwritten
		// below, so this line must stay first.
		remove = Camera.main.WorldToScreenPoint(HPbarSizeX);
		// Bounds size is a world extent, not a point, so the difference of the two screen x values
		// below gives its width in pixels.
		HPbarSizeX = hpbarpos.renderer.bounds.size;
		HPbarSizeX = Camera.main.WorldToScreenPoint(HPbarSizeX);
		HPbarSize = HPbarSizeX.x - remove.x;
		
		//the the technique for creating the boudary so the shark could move.
		Vector2 point = new Vector2(0,0.8f);
		// Box edges come from viewport fractions: x runs from 0 to 1 of the width, y from 0.03 to
		// 0.3 of the height.
		point = Camera.main.ViewportToWorldPoint(point);
		MaxPosition.DownMaxPositionX = point.x;
		
		point = new Vector2(1,0);//1 means the maximum width of the screen.
		point = Camera.main.ViewportToWorldPoint(point);
		MaxPosition.UpMaxPositionX = point.x;
		
		point = new Vector2(0,0.03f);
		point = Camera.main.ViewportToWorldPoint(point);
		MaxPosition.DownMaxPositionY = point.y;
		
		point = new Vector2(0,0.3f);
		point = Camera.main.ViewportToWorldPoint(point);
		MaxPosition.UpMaxPositionY = point.y;
		
		//get the iamge position in the world
		size = new Vector3(0.08f, 0.02f);
		// Turns 8% by 2% of the viewport into pixels by going through world space, giving the
		// bar's full size in screen units.
		size = Camera.main.ViewportToWorldPoint(size); //	this view port is to convert the view port position to a coordinates
		size = Camera.main.WorldToScreenPoint(size);//size becomes the size of the health bar
		// The coloured part starts at full width and shrinks with each hit.
		lifeleft.x = size.x ;//initialize the lift of the


	}
	
	public virtual void OnGUI()
	{
	// Screen y grows upward but GUI y grows downward, so the height is subtracted; the group is
	// centred on the bar anchor using HPbarSize.
	GUI.BeginGroup( new Rect(screenPos.x-(HPbarSize/2), Camera.main.pixelHeight - screenPos.y, size.x, size.y));

				//DrawTexture(The Rectangle, and the x and y offset for the image)
		GUI.DrawTexture(new Rect(0,0,size.x,size.y), progressBarEmpty, ScaleMode.StretchToFill, false);//progressBarEmpty is the grey hp bar

		
		// Clipping the full texture to the lifeleft width shows the remaining health without
		// stretching the image.
		GUI.BeginGroup(new Rect(0,0,lifeleft.x,size.y));
		GUI.DrawTexture(new Rect(0,0,size.x,size.y), progressBarFull, ScaleMode.StretchToFill, false);
		GUI.EndGroup();

		GUI.EndGroup();
	}
	

	public virtual void Update()
	{
		screenPos = Camera.main.WorldToScreenPoint(hpbarpos.position);
		
		//To avoid a bug when the shark collided some obstacles, the shark will be brought out of front even though
		//the shark is entered a level made for fish with the backgorund bonus
		int zCoordinate = -5;
		Vector3 temposition = pufferfishPrefab.position;
		
		temposition.z = zCoordinate;
		pufferfishPrefab.position = temposition;	
				
		startTimer += Time.deltaTime;
		shootCounter += Time.deltaTime;
		
		if(startTimer >= CoolDown)
		{
			spawnKids();
			startTimer = 0;
		}
		
		// Invoke is queued every frame, but RandomlyMove cancels all pending calls, so new values
		// appear about once per randomRate seconds.
		Invoke("RandomlyMove",randomRate);
		
		if(shootCounter >= shootTimer)
		{
			shootCounter = 0;
			ShootSpikes();
		}
		
		// Movement uses local x, so rotation sets the heading and RandomX sets the speed along it.
		pufferfishPrefab.Translate(new Vector3(RandomX,0,0)*moveSpeed*Time.deltaTime);
		transform.Rotate(new Vector3(0,0,randomRotate)* turnSpeed * Time.deltaTime);
		
		if(pufferfishPrefab.transform.position.x > MaxPosition.UpMaxPositionX - 0.3f)
		{
			float x = MaxPosition.UpMaxPositionX - 0.3f;
			var v = pufferfishPrefab.transform.position;
			v.x = x;
			pufferfishPrefab.transform.position = v;
			
			// Clamping to 0.3 inside the edge and then flipping round the y axis turns the boss
			// back into the box.
			transform.RotateAround(Vector3.up, Mathf.PI);
		}
		
		else if(pufferfishPrefab.transform.position.x < MaxPosition.DownMaxPositionX + 0.3f)
		{
			float x = MaxPosition.DownMaxPositionX+ 0.3f;
			var v = pufferfishPrefab.transform.position;
			v.x = x;
			pufferfishPrefab.transform.position = v;
			
			transform.RotateAround(Vector3.up, Mathf.PI);
		}
		
		if(pufferfishPrefab.transform.position.y > MaxPosition.UpMaxPositionY - 0.3f)
		{
			float y = MaxPosition.UpMaxPositionY - 0.3f;
			var v = pufferfishPrefab.transform.position;
			v.y = y;
			pufferfishPrefab.transform.position = v;
			
			// At the top only downward turns are picked; at the bottom only upward ones; otherwise
			// a small wobble from -4 to 4.
			turnAngleMax = 0;
			turnAngleLow = -80;
		}
		
		else if(pufferfishPrefab.transform.position.y < MaxPosition.DownMaxPositionY)
		{
			float y = MaxPosition.DownMaxPositionY;
			var v = pufferfishPrefab.transform.position;
			v.y = y;
			pufferfishPrefab.transform.position = v;
			
			turnAngleLow = 0;
			turnAngleMax = 80;
		}
		else
		{
			turnAngleLow = -4;
			turnAngleMax = 5;
		}
	}
	
	//this is the part which shows the random spin of buffer fish
	public virtual void RandomlyMove()
	{
		// The int Range with equal bounds always returns 1, so forward speed is constant.
		RandomX = Random.Range(1,1);
		// The int overload excludes the maximum, so -4 to 5 gives -4 to 4.
		randomRotate = Random.Range(turnAngleLow,turnAngleMax);
		RandomY = Random.Range(-2,2);
	
		CancelInvoke("RandomlyMove");
	}

	public virtual void ShootSpikes()
	{
		instanceshootEffect = Instantiate(shootEffect, pufferfishPrefab.position, Quaternion.identity) as Transform;
		instanceshootEffect.transform.parent = pufferfishPrefab.transform;
		// The shoot effect is removed after 0.144 s; a second shot within that time replaces
		// instanceshootEffect, but each coroutine destroys the effect it started with.
		StartCoroutine(destroySpikeEffect());

	
		Vector2 vec = new Vector2(0,0);
			vec = new Vector2(shootPos.position.x,shootPos.position.y);
		instanceSpike = Instantiate(spikePrefab, vec, Quaternion.identity) as Transform;
	
	
	}

	public virtual IEnumerator destroySpikeEffect()
	{
		Transform effect = instanceshootEffect;
		yield return new WaitForSeconds(0.144f);
		Destroy(effect.gameObject);
	}

	// Decrease the HP of the boss one, which is show on the hp bar
	public virtual void decreaseHealthBy1()
	{
		sharkHealth -= 1;


		// Death may happen at zero or below, since one hit can remove up to 3 points.
		if(sharkHealth <= 0)//we have to destroy the shark when the life of could be negative.
		{
			Vector2 vec = new Vector2(0,0);
			vec = new Vector2(pufferfishPrefab.position.x,pufferfishPrefab.position.y);
			Instantiate(prefabSharkDeadEffect, vec, Quaternion.identity );




			AudioSource.PlayClipAtPoint(enemyDeadSound,transform.position);
			
			// Destroy takes effect at the end of the frame, so the bar update below still runs.
			Destroy(gameObject);
		}
		
		// With a 200 px bar and 2% per point, one hit takes 4 px off the bar.
		lifeleft.x = lifeleft.x - size.x * lifePercentPerDmg/100; //calculate how much we want to decrease
	}
	
	public virtual void decreaseHealthBy2()
	{
		sharkHealth -= 2;
		
		
		if(sharkHealth <= 0)
		{
			Vector2 vec = new Vector2(0,0);
			vec = new Vector2(pufferfishPrefab.position.x,pufferfishPrefab.position.y);
			Instantiate(prefabSharkDeadEffect, vec, Quaternion.identity );
			
			AudioSource.PlayClipAtPoint(enemyDeadSound,transform.position);
			
			Destroy(gameObject);
		}
		
		lifeleft.x = lifeleft.x - 2 * (size.x * lifePercentPerDmg/100); //calculate how much we want to decrease
	}
	
	public virtual void decreaseHealthBy3()
	{
		sharkHealth -= 3;
		
		
		if(sharkHealth <= 0)
		{
			Vector2 vec = new Vector2(0,0);
			vec = new Vector2(pufferfishPrefab.position.x,pufferfishPrefab.position.y);
			Instantiate(prefabSharkDeadEffect, vec, Quaternion.identity );
			
			AudioSource.PlayClipAtPoint(enemyDeadSound,transform.position);
			
			Destroy(gameObject);
		}
		
		lifeleft.x = lifeleft.x - 3 * (size.x * lifePercentPerDmg/100); //calculate how much we want to decrease
	}
	
	//when the boss has created 16 or more kids, we create 2 kids in a time, otherwise one time we create one kid.
	public virtual void spawnKids()
	{
		// From the 16th call on, two kids are made per cooldown, one on each side.
		if(kidCount >= 16)
		{	
			

			vector = new Vector2(pufferfishPrefab.transform.position.x - 1, pufferfishPrefab.transform.position.y);
			
			Instancekid = Instantiate(kid, vector, Quaternion.identity) as Transform;
				// Same z as the boss so kids draw in front of the background.
				int zCoordinate = -5;
				Vector3 temposition = Instancekid.position;
				
				temposition.z = zCoordinate;
				Instancekid.position = temposition;
			
			
			vector = new Vector2(pufferfishPrefab.transform.position.x + 1, pufferfishPrefab.transform.position.y);
			
			Instancekid = Instantiate(kid, vector, Quaternion.identity) as Transform;
				zCoordinate = -5;
				temposition = Instancekid.position;
				
				temposition.z = zCoordinate;
				Instancekid.position = temposition;
		}
		
		else
		{
			vector = new Vector2(pufferfishPrefab.transform.position.x - 1, pufferfishPrefab.transform.position.y);
			
			Instancekid = Instantiate(kid, vector, Quaternion.identity) as Transform;
				int zCoordinate = -5;
				Vector3 temposition = Instancekid.position;
				
				temposition.z = zCoordinate;
				Instancekid.position = temposition;
		}
		
		kidCount++;
	}
}
