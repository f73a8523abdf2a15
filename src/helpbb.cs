/*
 * Draws a held button a fifth of the screen in size, placed by offsets from the bottom-right
 * corner, that loads menu1.
 */
using UnityEngine;

[System.Serializable]
public class helpbb : MonoBehaviour {
		
		public GUISkin guiSkin; 
		public float widthOffset;
		public float heightOffset;
		void  OnGUI (){
			GUI.skin = guiSkin;
			
	if (GUI.RepeatButton(new Rect (Screen.width-widthOffset,Screen.height-heightOffset,Screen.width/5,Screen.height/5) ,"")) 
			Application.LoadLevel("menu1");
	}
}
