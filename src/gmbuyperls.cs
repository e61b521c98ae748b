/*
 * Builds a screen from four prefabs and returns to the main menu on a click. Start places each
 * instance at a viewport position turned into world space, then sets its z so the layers stack by
 * depth: background 10, chest 9, logo 4 and button -3. Update casts a ray from each left click and
 * loads the MainMenu scene when the hit object is tagged backButton.
 */
using System;
using UnityEngine;

[Serializable]
public class gmbuyperls : MonoBehaviour{
	Ray ray;//db btn
	RaycastHit hit;//db btn
	
	public Transform prefabBG;
	public Transform instanceBG;
	public Transform thelogo;
	public Transform Instancethelogo;
	public Transform prefabKiste;
	public Transform instanceKiste;
	public Transform menuButton;
	public Transform instancemenuButton;
	
	public virtual void Start(){
//	======================================================================背景處理
		Vector3 ScreenPosition;//定義方法去顯示中中坐標
		ScreenPosition = new Vector3(0.5f, 0.5f);
		ScreenPosition = Camera.main.ViewportToWorldPoint(ScreenPosition);
		
		instanceBG = (Transform) Instantiate(prefabBG, ScreenPosition, Quaternion.identity);//拷到主畫面
		// The z assignment just below overwrites this, so the final depth is 10 either way.
		instanceBG.transform.Translate(0, 0, 10);//最遠處開始顯示畫面
		float bgZ;
		Vector3 bgPos;
		bgZ=10;//z軸
		bgPos=instanceBG.position;
		bgPos.z=bgZ;
		instanceBG.position=bgPos;//但z軸位置不變
//		======================================================================buy$處理
		ScreenPosition = new Vector3(0.5f, 0.857f);
		ScreenPosition = Camera.main.ViewportToWorldPoint(ScreenPosition);
		
		Instancethelogo = (Transform) Instantiate(thelogo, ScreenPosition, Quaternion.identity);
		int logoZ;
		Vector3 logoPos;
		logoZ=4;
		logoPos=Instancethelogo.position;
		logoPos.z=logoZ;
		Instancethelogo.position=logoPos;
//		======================================================================箱子
		ScreenPosition = new Vector2(0.1f, 0.17f);//位置由點xy決定最小值不為0
		ScreenPosition = Camera.main.ViewportToWorldPoint(ScreenPosition);
		
		instanceKiste = (Transform) Instantiate(prefabKiste, ScreenPosition, Quaternion.identity);
		float kisteZ;
		Vector3 kistePos;
		kisteZ=9;
		kistePos=instanceKiste.position;
		kistePos.z=kisteZ;
		instanceKiste.position=kistePos;
//		======================================================================回menu button
		ScreenPosition =new Vector3(0.9f, 0.08f);
		ScreenPosition = Camera.main.ViewportToWorldPoint(ScreenPosition);
		
		instancemenuButton = (Transform) Instantiate(menuButton, ScreenPosition, Quaternion.identity);
		float menuButtonZ;
		Vector3 menuButtonPos;
		menuButtonZ=-3;
		menuButtonPos=instancemenuButton.position;
		menuButtonPos.z=menuButtonZ;
		instancemenuButton.position=menuButtonPos;
	}
	
	// Update is called once per frame
	public virtual void Update(){
		if(Input.GetMouseButtonDown(0))//點下自身btn被偵測而變化
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only colliders are hit, so the back button needs one for a click to register.
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform.tag == "backButton"){
					Application.LoadLevel("MainMenu");
				}
			}
		}
	}
}
