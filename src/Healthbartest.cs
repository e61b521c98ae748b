using UnityEngine;

/// <summary>
/// Draws a shrinking bar in screen space that follows the shark.
/// </summary>
[System.Serializable]
public class Healthbartest : MonoBehaviour {

	public float barDisplay = 0; //current progress
	public Vector2 size;

	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;

	public Vector2 screenPos;

    public Transform shark;

    public Vector2 lifeleft;

    // Use this for initialization
	public virtual void Start()
	{ 
		// 6% by 3% of the viewport, converted to pixel width and height for OnGUI.
		size = new Vector3(0.06f,0.03f);
		size = Camera.main.ViewportToWorldPoint(size);
		size = Camera.main.WorldToScreenPoint(size);
        lifeleft.x=size.x;
	}
	
	// drawn health/progess bar 
	public virtual void OnGUI()
	{
		// GUI y runs from the top while WorldToScreenPoint y runs from the bottom, hence the flip
		// with pixelHeight.
		GUI.BeginGroup(new Rect(screenPos.x, Camera.main.pixelHeight - screenPos.y, size.x, size.y));
		GUI.DrawTexture(new Rect(0,0,size.x, size.y),progressBarEmpty, ScaleMode.StretchToFill, false);
		// The inner group clips the full texture to lifeleft.x, so only that width of it shows.
		GUI.BeginGroup(new Rect(0, 0, lifeleft.x, size.y));
		GUI.DrawTexture(new Rect(0,0,size.x, size.y), progressBarFull, ScaleMode.StretchToFill, false); 
		GUI.EndGroup();
		GUI.EndGroup();
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		screenPos = Camera.main.WorldToScreenPoint(shark.position);
        // Takes 1% of what is left each frame, so 100 px becomes 99 px, then 98.01 px.
        lifeleft.x = lifeleft.x - lifeleft.x*10/1000;
		barDisplay=lifeleft.x;
	}
}
