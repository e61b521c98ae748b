/*
 * Spawns one copy of the petButtonTurtle prefab near the screen's top-left corner at start, then
 * sets its world depth to zero.
 */
using UnityEngine;

[System.Serializable]
public class petMenu : MonoBehaviour
{
	public Transform petButtonTurtle;
	public Transform InstancePetButtonTurtle;
	
	public virtual void Start () {
		
		Vector3 screenPosition = new Vector3(.1f, .9f);
		// Viewport (0.1, 0.9) means ten percent in from the left edge and ten percent down from
		// the top.
		screenPosition = Camera.main.ViewportToWorldPoint(screenPosition);
		InstancePetButtonTurtle = (Transform)Instantiate(petButtonTurtle, screenPosition, Quaternion.identity);
		
		int screenDepth = 0;
		Vector3 buttonPosition = InstancePetButtonTurtle.position;
		buttonPosition.z = screenDepth;
		InstancePetButtonTurtle.position = buttonPosition;
	}
	
	public virtual void Update () {
		
	}
}
