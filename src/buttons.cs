/*
 * Menu controller that starts with only the main menu visible, then draws three image buttons laid
 * out on an 800x480 grid. Holding the first button swaps the main menu for the level list and
 * loading object, the second opens three URLs in sequence, and the third loads the menuexit scene.
 */
using UnityEngine;

[System.Serializable]
public class buttons : MonoBehaviour {
		
		public GUIStyle raceStyle;
		public GUIStyle breakStyle;
		public GUIStyle repairStyle;
		public GUIStyle restartStyle;
		public GUIStyle cameraStyle;
		
		
		public GameObject loading;
		public GameObject levels;
		public GameObject mainmenu;
		
		
		void Update () {
		}
		
		void Start () {
		
			loading.gameObject.active = false;
			levels.gameObject.active = false;
			mainmenu.gameObject.active = true;
			

		}
		
		void OnGUI () {
		
			float ratioX = Screen.width / 800.0f;
		float ratioY = Screen.height / 480.0f;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (ratioX, ratioY, 1));
		
		// RepeatButton returns true on every GUI pass while held, so these three activations run
		// again each pass; repeating them leaves the same objects shown and hidden.
		if ( GUI.RepeatButton(new Rect (30,320,120,120),"",breakStyle))
		{
			loading.gameObject.active = true;
			mainmenu.gameObject.active = false;
			levels.gameObject.active = true;
			
			
		}
		
		
		if (GUI.Button(new Rect (400,10,120,120),"",repairStyle))
		{
			
			Application.OpenURL("market://details?id=com.example.offroadrally");
			
			 Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleDeveloper&hl=en");
			 Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio&hl=en");
			
			
		}
		if (GUI.Button(new Rect (650,10,120,120),"",restartStyle))
		{
			Application.LoadLevel("menuexit");
		}
		
		}
}
