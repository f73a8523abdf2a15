/*
 * Draws a PLAY button with a custom skin inside an area a fifth of the screen each way, a quarter
 * of the way down the left edge.
 */
using UnityEngine;

[System.Serializable]
public class PlayMenu : MonoBehaviour {
	public GUISkin customSkin;
		
		
		void Start () {
		
		
		}
		void Update () {
		}
		void OnGUI () {
		GUI.skin = customSkin;
		GUILayout.BeginArea (new Rect (1,Screen.height/4,Screen.width/5,Screen.height/5 ));
				if (GUILayout.Button("PLAY"))
				{
				}
				GUILayout.EndArea();
		
		
		}
}
