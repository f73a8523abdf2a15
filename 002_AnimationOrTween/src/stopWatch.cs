using UnityEngine;

public class stopWatch : MonoBehaviour
{

    int minutes;
    int timer;
    /// <summary>
    /// Starting at 57 means minutes first increments about two seconds in.
    /// </summary>
    float seconds=57;
	void FixedUpdate ()
	{
        seconds += Time.deltaTime;
        timer += (int)seconds;
		if (seconds > 59) 
		{
			minutes++;
			seconds =0;					
		}

	}
    void OnGUI()
    {
        GUI.Label(new Rect(100,100,100,100),""+minutes+":"+(int)seconds);
    }
}
