using UnityEngine;

[System.Serializable]
public class timer_2 : MonoBehaviour {
	
	void Start () {
		
		startTime = Time.time;
	
	}
		public GameObject main_game;
public GameObject nextlevel;
		private float startTime;
		public string textTime;
		
		void OnGUI() {
			
			float messageTime = Time.time - startTime;
			
			// Kept as a float, so the 0.5 threshold below means 30 seconds.
			float minutes  = messageTime  /  60; //Divide the elapsed time by sixty to get the minutes.
			int seconds = (int)(messageTime % 60);//Use the euclidean division for the seconds.
	int fraction = (int)((messageTime * 100) % 100);

	//update the label value
	textTime = string.Format ("{0:00}:{1:00}:{2:00}", (int)minutes, seconds, fraction);
	guiText.text = textTime;

// Fires once 30 seconds have passed since Start, and is reapplied on every GUI call afterwards.
if (minutes >= 0.5f)
{
	main_game.gameObject.SetActive(false);
nextlevel.gameObject.SetActive(true);
	
	}
		}
		
		

}
