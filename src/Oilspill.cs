using UnityEngine;
using System;

[Serializable]
public class Oilspill : MonoBehaviour
{
	public AudioClip shootSound;
	public Transform Oil;
	public int OilHealth;
	public float ScalePercentPerDmg;
	public float scaleX;
	public float scaleY;
	// Use this for initialization
	public void Start()
	{

		// The sound plays once, when the spill spawns.
		AudioSource.PlayClipAtPoint(shootSound, this.transform.position);

		// Each hit takes an equal share of half the starting scale. For example, OilHealth 10 gives
		// 5% per hit, and OilHealth 100 gives 0.5%.
		ScalePercentPerDmg = 50f/OilHealth;
		scaleX = Oil.transform.localScale.x;
		scaleY = Oil.transform.localScale.y;
	}
	
	// Update is called once per frame
	public void Update ()
	{
	
	}

	// Checks and Decreases HP of the Oil by 1
	public void decreaseHealthBy1()
	{	
		this.OilHealth = this.OilHealth - 1;

		// Shrinking stops once either axis reaches 0.4, but health still counts down.
		if(!(Oil.transform.localScale.x <= 0.4f))
			if(!(Oil.transform.localScale.y <= 0.4f))
		{
			// Each step is a fixed share of the starting scale. For example, scaleX 2 at 5%
			// shrinks it by 0.1 per hit.
			Vector3 scale = Oil.transform.localScale;
			scale.x = Oil.transform.localScale.x-scaleX*ScalePercentPerDmg/100;
			Oil.transform.localScale = scale;
			scale = Oil.transform.localScale;
			scale.y = Oil.transform.localScale.y-scaleY*ScalePercentPerDmg/100;
			Oil.transform.localScale = scale;
		}

		if(OilHealth <= 0)
			Destroy(this.gameObject);
	}

	// Checks and Decreases HP of the Oil by 2
	public void decreaseHealthBy2() 
	{	
		OilHealth = OilHealth - 2;
		if(OilHealth <= 0)
			Destroy(this.gameObject);
	}

	// Checks and Decreases HP of the Oil by 3
	public void decreaseHealthBy3()
	{
		OilHealth = OilHealth - 3;
		
		if(OilHealth <= 0)
			Destroy(this.gameObject);
	}
		
}
