/*
 * Each time game time passes changeTime, the four other lights flip their active state together,
 * and the first light is set active.
 */
using UnityEngine;

[System.Serializable]
public class BlinkingLights : MonoBehaviour {
	public Transform dirLight;
	public Transform dirLightf;
	
	public Transform dirLightb;
	public Transform dirLightbl;
	
	public Transform dirLightbll;
	
	public float timer;
	public int timeOn = 1;
		public float timeOff = 0.5f;
		
		private int changeTime = 1;
		void Start () {
		
		
		}
		void Update () {
		
		if (Time.time >changeTime){
		dirLight.active = true;
			dirLightf.active = !dirLightf.active;
			dirLightb.active = !dirLightb.active;
			
			dirLightbl.active = !dirLightbl.active;
			dirLightbll.active = !dirLightbll.active;
			
			
			// The int cast drops the fraction: at Time.time 3.2 with timeOn 1, changeTime becomes
			// 4, so the next flip comes 0.8 s later.
			if (dirLight.active)
				changeTime = (int)(Time.time + timeOn);
			else
				changeTime = (int)(Time.time + timeOff);

		}
	}
}
