/*
 * Finish-line trigger: when an object tagged "Player" enters, it stops the mainLoop timer on the
 * start object, pauses the game with a time scale of 0 and keeps the elapsed minutes and whole
 * seconds; OnGUI then shows that time and swaps the main menu for the levels menu.
 */
using UnityEngine;

public class lineFinish : MonoBehaviour
{
    public GUISkin customeskin;
    mainLoop lineStart;
    int finalSeconds;
    public GameObject start;
    int finalMinutes;
    public float areaWidth;
	public float areaHeight;
	public bool sessionFinished;
	public GameObject mainMenu;
    public GameObject levelsMenu;
	        	
	// Use this for initialization
	void Start ()
	{
	    sessionFinished = false;
	}
	void OnTriggerEnter(Collider colObj)
    {
        if (colObj.gameObject.tag == "Player")
        {
            lineStart = start.gameObject.GetComponent<mainLoop>();
            lineStart.startTimer = false;
            Time.timeScale = 0;
            Debug.Log("Finished");
			finalMinutes=lineStart.minutes;
			finalSeconds=(int) lineStart.seconds;
			sessionFinished=true;
					
        }
    }
    void OnGUI()
    {
        GUI.skin = customeskin;
       
         // A width of exactly 500 matches no branch and keeps the skin's previous font size.
         if (Screen.width < 500)
         {
             GUI.skin.label.fontSize = 11;
         }
         else if (Screen.width > 500 && Screen.width <= 800)
         {
             GUI.skin.label.fontSize = 18;
         }
         else if (Screen.width > 800)
         {
             GUI.skin.label.fontSize = 25 ;
         }

		 if(sessionFinished)
		  {
		  GUI.Label(new Rect(Screen.width/2,Screen.height/2,Screen.width/3,Screen.height/4),"Time Elapsed "+finalMinutes+":"+finalSeconds);
          mainMenu.gameObject.SetActive(false);
          levelsMenu.SetActive(true);
		  }
	}
}
