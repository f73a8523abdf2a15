/*
 * A blank skinned button toggles the attached audio source between playing and stopped.
 */
using UnityEngine;

[System.Serializable]
public class SirenToggle : MonoBehaviour {
	public GUISkin siren;
	
	
	public AudioClip sound_siren;
	
		
		
		void Start () {
		
		
		}
		void Update () {
		}
		void OnGUI () {
		
		// Rects are in 800x480 units; at 1600x960 the matrix scales by 2, so the button draws at
		// 200x200.
		float ratioX = Screen.width / 800.0f;
		float ratioY = Screen.height / 480.0f;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (ratioX, ratioY, 1));
		
		GUI.skin = siren;
		if (GUI.Button(new Rect (10,0,100,100),""))
		{
			
			 if (audio.isPlaying) {
            audio.Stop();
            Debug.Log("stop");
        } else { 
            audio.Play();
            Debug.Log("play");
        }
		}
	}
}
