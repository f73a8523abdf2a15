/*
 * Level-select screen with two rows of four held buttons, each drawn with its own skin and loading
 * a scene by index or name. The loading object starts hidden and is shown before the first and
 * fifth buttons load their scenes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class levels : MonoBehaviour {
		public GUISkin guiSkin; 
		
		public GUISkin guiSkin2; 
		
		public GUISkin guiSkin3; 
		public GUISkin guiSkin4; 
		
		public GUISkin guiSkin5; 
		
		public GUISkin guiSkin6; 
		
		public GUISkin guiSkin7; 
		public AudioClip  music;
		public GameObject  levelsMenu;
		public GameObject  mainMenu;
		
		public GameObject  help1;
		public GameObject  loading;
		void  Start (){
			// Hidden at start so that it appears only after one of those two buttons is pressed.
			loading.gameObject.SetActive(false);
		}
		void  Update (){
		}
		void  OnGUI (){
			GUI.skin = guiSkin;
					
			// Columns sit at width/13, /3.5, /2 and /1.4; on an 800-wide screen that is about x
			// 61, 228, 400 and 571, each 160 wide, with rows at height/3.3 and height/1.8.
			if (GUI.RepeatButton(new Rect (Screen.width/3.5f,Screen.height/3.3f,Screen.width/5,Screen.height/5) ,"22222")) 
			{
			
				loading.gameObject.SetActive(true);
				Application.LoadLevel(1);
				
		}
			
			
		// GUI.skin is read when each control is drawn, so each button takes whichever skin was
		// assigned just before it.
		GUI.skin = null;
		GUI.skin = guiSkin2;
		
		
		if (GUI.RepeatButton(new Rect (Screen.width/13,Screen.height/3.3f,Screen.width/5,Screen.height/5) ,"" )) 
			Application.LoadLevel("drag");
		
		
		GUI.skin = null;
		
		
		GUI.skin = guiSkin3;
		if (GUI.RepeatButton(new Rect (Screen.width/2,Screen.height/3.3f,Screen.width/5,Screen.height/5) ,"")) 
			Application.LoadLevel("stage3");
		
		
		GUI.skin = null;
		
		
		
		GUI.skin = guiSkin3;
		
		
		if (GUI.RepeatButton(new Rect (Screen.width/1.4f,Screen.height/3.3f,Screen.width/5,Screen.height/5) ,"")) 
			Application.LoadLevel("stage3");
		GUI.skin = null;
		
		GUI.skin = guiSkin;
		
		
		if (GUI.RepeatButton(new Rect (Screen.width/3.5f,Screen.height/1.8f,Screen.width/5,Screen.height/5) ,"")) 
		
		{	
				// The coroutine runs up to its first yield at once, so the loading object is
				// already active when LoadLevel is called in the same pass.
				StartCoroutine (Switch());
			
			Application.LoadLevel("stagee2");
		}
		
		
		GUI.skin = null;
		GUI.skin = guiSkin2;
		
		
		if (GUI.RepeatButton(new Rect (Screen.width/13,Screen.height/1.8f,Screen.width/5,Screen.height/5) ,""  )) 
			Application.LoadLevel("drag");
		
		
		GUI.skin = null;
		
		
		GUI.skin = guiSkin3;
		if (GUI.RepeatButton(new Rect (Screen.width/2,Screen.height/1.8f,Screen.width/5,Screen.height/5) ,"")) 
			Application.LoadLevel("stage3");
		
		
		GUI.skin = null;
		
		
		
		GUI.skin = guiSkin3;		
		
		
		
		if (GUI.RepeatButton(new Rect (Screen.width/1.4f,Screen.height/1.8f,Screen.width/5,Screen.height/5) ,"")) 
			Application.LoadLevel("stage3");
		
		
		GUI.skin = null;
		
		}
		
		
		
		IEnumerator Switch () {
			
			loading.gameObject.SetActive(true);
				yield return new WaitForSeconds(1);
		}
						
	}
