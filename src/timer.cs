using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour {
	
	void Start () {
		
		// The clock counts from Start, which runs once, when the object is first active.
		startTime = Time.time;
	
	}
		public GameObject main_game;
public GameObject nextlevel;
		private float startTime;
		public string textTime;
		
		void OnGUI() {
			if (Screen.width<500)
				       	guiText.fontSize = 25;
		else if (Screen.width>500 && Screen.width<=800)
				       	guiText.fontSize = 30;
		else if (Screen.width >800)
				       	guiText.fontSize = 35;
		
			
			
			float messageTime = Time.time - startTime;
			int minutes = (int)(messageTime / 60); //Divide the elapsed time by sixty to get the minutes.
	int seconds = (int)(messageTime % 60);//Use the euclidean division for the seconds.
	// Hundredths of a second, so 75.258 s displays as 01:15:25.
	int fraction = (int)((messageTime * 100) % 100);

	//update the label value
	textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
	guiText.text = textTime;

// minutes is truncated, so this fires from 60 through 119 seconds, on every GUI call.
if (minutes == 1)
{
	main_game.gameObject.SetActive(false);
nextlevel.gameObject.SetActive(true);
	
	}
		}
		
		

}
