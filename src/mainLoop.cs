using UnityEngine;

public class mainLoop : MonoBehaviour
{
  public GUISkin customeskin; // GUI skin
  public GUISkin customeskin1;
  public GUISkin restart;
  public GUISkin mainmenu;
  public GUISkin levemenu;
  /// <summary>
  /// These are public so lineFinish can read the final time at the finish.
  /// </summary>
  public int minutes=0; //time min
  public float seconds=0; //second
  int timer; //time
  public Texture timeTexture;
  
  public bool startTimer = false; //false to check if timer start

	// Use this for initialization
	void Start ()
	{
		
	}
	
 // runs on each fixed physics step, start counting if game started
 	void FixedUpdate ()
	{
		// The clock counts only after the player enters this trigger. lineFinish clears startTimer
		// again at the finish.
		if(startTimer)
            {	
			seconds += Time.deltaTime;
            timer += (int)seconds;
            if (seconds >= 60)
            {
                minutes++;
                seconds -= 60;
            }
           }
	}
    void OnTriggerEnter(Collider colObj) //check if trigger is with tag Player
    {
       
        if (colObj.gameObject.tag == "Player")
        {
            startTimer = true;
        }
        // This logs for any collider, not only the Player.
        Debug.Log("collide");
    }
    //draw the timer to the gui
    void OnGUI()
    {

        GUI.skin = customeskin;
        if (Screen.width < 500)
        {
            GUI.skin.label.fontSize = 15;
        }
        else if (Screen.width > 500 && Screen.width <= 800)
        {
            GUI.skin.label.fontSize = 20;
        }
        else if (Screen.width > 800)
        {
            GUI.skin.label.fontSize = 25;
        }

		// The label size is a fraction of the screen, and seconds are truncated without padding,
		// so it reads like "2 : 5".
		GUI.Label(new Rect(Screen.width / 5, 1, Screen.width / 3, Screen.height / 4), ""+minutes + " : " + (int)seconds);

        GUI.skin = null;
        GUI.skin = customeskin1;

        // A width of exactly 500 keeps the skin's existing font size.
        if (Screen.width < 500)
        {
            GUI.skin.label.fontSize = 15;
        }
        else if (Screen.width > 500 && Screen.width <= 800)
        {
            GUI.skin.label.fontSize = 18;
			
        }
        else if (Screen.width > 800)
        {
            GUI.skin.label.fontSize = 25;		
        }
        // The texture uses fixed pixel coordinates and does not scale with the screen like the
        // label does.
        GUI.DrawTexture(new Rect(350, 10, 110, 20), timeTexture);
    }
}
