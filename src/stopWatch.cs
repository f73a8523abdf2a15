using UnityEngine;

public class stopWatch : MonoBehaviour
{

    int minutes;
    int timer;
    /// <summary>
    /// Starting at 57 means minutes first increments about three seconds in.
    /// </summary>
    float seconds=57;
	void FixedUpdate ()
	{
        seconds += Time.deltaTime;
        timer += (int)seconds;
		if (seconds >= 60) 
		{
			minutes++;
			seconds -= 60;					
		}

	}
    void OnGUI()
    {
        GUI.Label(new Rect(100,100,100,100),""+minutes+":"+(int)seconds);
    }
}
