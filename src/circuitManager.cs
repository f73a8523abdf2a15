/*
 * Lap timer on a trigger collider. FixedUpdate advances the race clock, total time and current lap
 * time only after the first crossing by an object tagged "Player"; each crossing records the best
 * lap, resets the lap time and counts a lap. totalTimeSec, bestLapTime and lapsed are static, so
 * they are shared by all instances and are reset in Start. OnGUI draws the lap count and the clock
 * and, once lapsed reaches laps, calls AutoFade.LoadLevel.
 */
using UnityEngine;

public class circuitManager : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
        // Starting at -1 makes the start crossing count as lap 0; with laps = 2 the race ends on
        // the third crossing.
        lapsed = -1;
        bestLapTime = 0;
        totalTimeSec = 0;
	}
    
    public GUIStyle timerStyle;
    public GUIStyle lapStyle;
    int minutes;
    int secodd = 3;
    float seconds;
    public static float totalTimeSec;
    public static float bestLapTime;
    float currentTime;
    bool startTimer = false;
    public bool stopTimer = false;
    public int laps=2;
    public static int lapsed = -1;
    public float areaWidth;
	public float areaHeight;
	public Texture lapsTexture;
	public Texture timeTexture;
	
	/// <summary>
	/// Advances the race clock, the total race time and the current lap time
	/// while the timer is running
	/// </summary>
	// Called on each fixed physics step
	void FixedUpdate ()
	{
        if(startTimer) //count only while startTimer is true; the lap time is reset on each lap crossing
        {
            seconds += Time.deltaTime;
            totalTimeSec += Time.deltaTime;
            currentTime += Time.deltaTime;
        if (seconds >= 60)
        {
            minutes++;
            seconds -= 60;
        }
        }
	}
    void OnTriggerEnter(Collider colObj)
    {
        if (colObj.gameObject.tag == "Player")
        {
            // Zero means no best lap yet; the start crossing stores 0, so the first full lap
            // becomes the best.
            if (currentTime < bestLapTime || bestLapTime == 0)
            {
                bestLapTime = currentTime;
            }
            
            currentTime = 0;
            startTimer = true;
            lapsed++;
            if (lapsed == laps)
            {
                stopTimer = true;
                startTimer = false;
            }
        }
    }
    void OnGUI()
    {
        // The layout is authored for 800x480 and scaled; at 1600x960 both ratios are 2.
        float ratioX = Screen.width / 800f;
        float ratioY = Screen.height / 480f;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(ratioX, ratioY, 1));
        GUI.DrawTexture(new Rect(690, 70, 110, 20), lapsTexture);
        if (lapsed <= 0)
        {
			GUI.Label(new Rect(690,93,110,20), "0 / " + laps, lapStyle);
        }
        else
			GUI.Label(new Rect(690,93,110,20), lapsed + " / " + laps, lapStyle);

        GUI.DrawTexture(new Rect(350, 10, 110, 20), timeTexture);
        // Pads values under 10 with a zero, e.g. 5 min 7.8 s shows "05 : 07".
        if (minutes >= 10 && seconds >= 10)
        {
            GUI.Label(new Rect(350, 10, 100, 20), minutes + " : " + (int)seconds, timerStyle);
        }
        else if (minutes < 10 && seconds >= 10)
        {
            GUI.Label(new Rect(350, 10, 100, 20), "0" + minutes + " : " + (int)seconds, timerStyle);
        }
        else if (minutes >= 10 && seconds < 10)
        {
            GUI.Label(new Rect(350, 10, 100, 20), minutes + " : 0" + (int)seconds, timerStyle);
        }
        else
        {
            GUI.Label(new Rect(350, 10, 100, 20), "0" + minutes + " : 0" + (int)seconds, timerStyle);

        }

        if (stopTimer)
        {
            AutoFade.LoadLevel(5, 3, 3, Color.black);
        }
    }
}
