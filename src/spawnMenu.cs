/*
 * Builds the main menu at scene start and handles taps on its objects. Start fills in missing
 * PlayerPrefs keys with default values. It then places each prefab at a viewport fraction
 * converted to world space and overwrites its z so that backgrounds sit behind buttons. Update
 * casts a ray on each left click and branches on the hit object's tag: most tags play the button
 * sound and load another scene, two move the share panel on or off screen, and one toggles global
 * volume. The mute branch reuses the sound button instance that Start creates.
 */
using System;
using UnityEngine;

[Serializable]
public class spawnMenu : MonoBehaviour
{
	public 		AudioClip buttonsSound;
	
	public		Transform menuButtons;
	
	public 		Transform topBannerAd;
	
	
	
	public		Transform InstancemenuButtons;
	
	public		Transform thelogo; 
	public		Transform Instancethelogo;
	
	public		Transform soundButton;
	
	public		Sprite notMuted;
	
	public		Sprite muted;
	
	public		Transform InstancesoundButton;

	
	public		Transform prefabBG;
	public		Transform instanceBG;
	
	public 		Transform perlShopButton; 
	public		Transform InstanceperlShopButton;
	
	public		Transform prefabKiste;
	public		Transform instanceKiste;
	
	public		Transform PearlButtonInfo;
	private		Transform InstancePearlButtonInfo;
	
	public		Transform PearlButtonInfo2;
	private		Transform InstancePearlButtonInfo2;
	
	public		Transform shareInfo;
	private		Transform InstanceshareInfo;
	
	public		Transform sharePanel;
	
	private		Ray ray;
	private		RaycastHit hit;
	
	
	public virtual void Start(){
		// The banner is spawned only while the "fishtankpro" key is absent, centred on the
		// viewport.
		if(!PlayerPrefs.HasKey("fishtankpro")){
			Vector3 p = new Vector3(0.5f,0.5f);
			p = Camera.main.ViewportToWorldPoint(p);
			Instantiate(topBannerAd,p,Quaternion.identity);
		}
		
		
		// Each default is written only when its key is missing, so existing saves keep their
		// values; a new player starts at level 1 with 2 gems and 0 pets.
		if(!PlayerPrefs.HasKey("CurrentLevel")){
			PlayerPrefs.SetInt("CurrentLevel",1);
			PlayerPrefs.Save();
		}
		
		if(!PlayerPrefs.HasKey("TotalGems")){
			PlayerPrefs.SetInt("TotalGems",2);
			PlayerPrefs.Save();
		}
		
		if(!PlayerPrefs.HasKey("PetCount")){
			PlayerPrefs.SetInt("PetCount",0);
			PlayerPrefs.Save();
		}
		
		Vector3  v = new Vector3(0.5f,0.35f);
		v = Camera.main.ViewportToWorldPoint(v);
		InstancemenuButtons = Instantiate(menuButtons,v,Quaternion.identity) as Transform;
		// The z from ViewportToWorldPoint is replaced by -4, below the background's 10 and the
		// crate's 9, keeping buttons in a separate depth layer.
		InstancemenuButtons.position = new Vector3(InstancemenuButtons.position.x,InstancemenuButtons.position.y,-4);
		
		v = new Vector3(0.9f,0.9f);
		v = Camera.main.ViewportToWorldPoint(v);
		InstancesoundButton = Instantiate(soundButton,v,Quaternion.identity) as Transform;
		InstancesoundButton.position = new Vector3(InstancesoundButton.position.x,InstancesoundButton.position.y,-4);
		// This is an exact comparison with 1, so any other volume, such as 0.5, shows the muted
		// sprite.
		if(AudioListener.volume == 1)
			((SpriteRenderer)InstancesoundButton.transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = notMuted;
		else
			((SpriteRenderer)InstancesoundButton.transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = muted;
		
		// This pearl hint appears only when the gem count is exactly zero.
		if(PlayerPrefs.GetInt("TotalGems") == 0){
			v = new Vector3(0.88f,0.3f);
			v = Camera.main.ViewportToWorldPoint(v);
			InstancePearlButtonInfo2 = Instantiate(PearlButtonInfo2,v,Quaternion.identity) as Transform;			
			InstancePearlButtonInfo2.position = new Vector3(InstancePearlButtonInfo2.position.x,InstancePearlButtonInfo2.position.y,0);
			
		}
		
		
		// Unlike the defaults above, no Save call follows setting this flag. The hint spawns at
		// the same point as the zero-gem hint, so both can appear stacked on a first run with no
		// gems.
		if(!PlayerPrefs.HasKey("FirstTimer")){
			PlayerPrefs.SetInt("FirstTimer",1);						
			v = new Vector3(0.88f,0.3f);
			v = Camera.main.ViewportToWorldPoint(v);
			InstancePearlButtonInfo = Instantiate(PearlButtonInfo,v,Quaternion.identity) as Transform;			
			InstancePearlButtonInfo.position = new Vector3(InstancePearlButtonInfo.position.x,InstancePearlButtonInfo.position.y,0);
		}
		
		// The share hint shows only while neither sharing key exists. It is tilted 18 degrees
		// clockwise about z.
		if(!PlayerPrefs.HasKey("HasSharedAlready") && !PlayerPrefs.HasKey("postedOnFace")){
			v = new Vector3(0.13f,0.32f);
			v = Camera.main.ViewportToWorldPoint(v);
			InstanceshareInfo = Instantiate(shareInfo,v,Quaternion.identity) as Transform;
			InstanceshareInfo.position = new Vector3(InstanceshareInfo.position.x,InstanceshareInfo.position.y,-4);
			InstanceshareInfo.Rotate(0,0,-18);
		}
		
		v = new Vector3(0.5f,0.8f);
		v = Camera.main.ViewportToWorldPoint(v);
		Instancethelogo = Instantiate(thelogo,v,Quaternion.identity) as Transform;
		Instancethelogo.position = new Vector3(Instancethelogo.position.x,Instancethelogo.position.y,0);
		
		
		v = new Vector3(0.5f,0.5f);
		v = Camera.main.ViewportToWorldPoint(v);
		instanceBG = Instantiate(prefabBG ,v,Quaternion.identity) as Transform;
		// The Translate is overridden by the next line, which sets z to 10 outright.
		instanceBG.Translate(0,0,10);
		instanceBG.position = new Vector3(instanceBG .position.x,instanceBG .position.y,10);
		
		
		v = new Vector3(0.82f,0.115f);
		v = Camera.main.ViewportToWorldPoint(v);
		InstanceperlShopButton = Instantiate(perlShopButton ,v,Quaternion.identity) as Transform;
		InstanceperlShopButton.Translate(0,0,10);
		InstanceperlShopButton.position = new Vector3(InstanceperlShopButton .position.x,InstanceperlShopButton .position.y,-4);
		
		
		// The Vector2 is widened to a Vector3 with z 0 before conversion.
		v = new Vector2(0.1f,0.17f);
		v = Camera.main.ViewportToWorldPoint(v);
		instanceKiste = Instantiate(prefabKiste ,v,Quaternion.identity) as Transform;
		instanceKiste.position = new Vector3(instanceKiste .position.x,instanceKiste .position.y,9);
		
		
		v = new Vector3(0.5f,0.1f);
		v = Camera.main.ViewportToWorldPoint(v);
	}
	
	public virtual void Update(){
		// Only objects with 3D colliders can be hit, and only the first collider along the ray
		// decides the action.
		if(Input.GetMouseButtonDown(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray,out hit)){				
				if(hit.transform.tag=="Play")
				{
					AudioSource.PlayClipAtPoint(buttonsSound,hit.transform.position);			
					Application.LoadLevel("ChooseLevelScene");
				}
				else if(hit.transform.tag=="facebook"){
					// Moves the share panel to the viewport centre at z -6, one axis at a time,
					// placing it at a lower z than the -4 buttons.
					Vector3  v = new Vector3(0.5f,0.5f);
					v = Camera.main.ViewportToWorldPoint(v);
					float x = v.x;
					Vector3 pos = sharePanel.transform.position;
					pos.x = x;
					sharePanel.transform.position = pos;
					float y = v.y;
					pos = sharePanel.transform.position;
					pos.y = y;
					sharePanel.transform.position = pos;
					pos = sharePanel.transform.position;
					pos.z = -6;
					sharePanel.transform.position = pos;
				}
				else if(hit.transform.tag=="HideButton"){
					// Viewport (-2,-2) lies outside the visible 0–1 range, so this hides the panel
					// by moving it off screen rather than disabling it.
					Vector3  v = new Vector3(-2,-2);
					v = Camera.main.ViewportToWorldPoint(v);
					float x = v.x;
					Vector3 pos = sharePanel.transform.position;
					pos.x = x;
					sharePanel.transform.position = pos;
					float y = v.y;
					pos = sharePanel.transform.position;
					pos.y = y;
					sharePanel.transform.position = pos;
					pos = sharePanel.transform.position;
					pos.z = -6;
					sharePanel.transform.position = pos;
				}
				else if(hit.transform.tag=="Shop")
				{
					AudioSource.PlayClipAtPoint(buttonsSound,hit.transform.position);
					Application.LoadLevel("UnlockPetsScene");
				}
				else if(hit.transform.tag=="mypets"){
					AudioSource.PlayClipAtPoint(buttonsSound,hit.transform.position);
					Application.LoadLevel("mypetsScene");
				}
				else if(hit.transform.tag=="Exit"){
					AudioSource.PlayClipAtPoint(buttonsSound,hit.transform.position);
					ShowAdQuitBanner();
				}
				else if(hit.transform.tag=="perlShop"){
					AudioSource.PlayClipAtPoint(buttonsSound,hit.transform.position);
					Application.LoadLevel("buyPerlsScene");
				
				}
				else if(hit.transform.tag == "mute"){
					// Subtracting from 1 swaps 0 and 1. An in-between value such as 0.3 would
					// become 0.7 and show the muted sprite.
					AudioListener.volume = 1-AudioListener.volume;
 					if(AudioListener.volume == 1)
						((SpriteRenderer)InstancesoundButton.transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = notMuted;
					else
						((SpriteRenderer)InstancesoundButton.transform.GetComponentInChildren(typeof(SpriteRenderer))).sprite = muted;	
				}
			}	
		}
	}
	
	/// <summary>
	/// Reached from the Exit tag in Update and simply calls Application.Quit.
	/// </summary>
	public virtual void ShowAdQuitBanner(){
			Application.Quit();
	}
	
	public virtual void Main(){
	}
}
