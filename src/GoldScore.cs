/*
 * Each GUI pass, draws the shared static gold total, which starts at 19000, as a label near the
 * lower-left of the screen.
 */
using UnityEngine;

public class GoldScore : MonoBehaviour {

public GUISkin theSkin;

public static int playersGold = 19000;


public virtual void OnGUI () {

    GUI.skin = theSkin;
	GUI.Label (new Rect (Screen.width * 0.02f, Screen.height * 0.83f, 700, 300), "" + playersGold + "G");
	
}

}
