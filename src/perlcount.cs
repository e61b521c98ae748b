/*
 * Shows the stored TotalGems count as "x" plus the number, reread every frame.
 */
using UnityEngine;

[System.Serializable]
public class perlcount : MonoBehaviour
{
	public virtual void Update () {
		int gems_total = PlayerPrefs.GetInt ("TotalGems");
		guiText.text = "x" + gems_total.ToString();
	}
}
