using UnityEngine;

[System.Serializable]
public class TouchRotator : MonoBehaviour {
		
		public Transform referenceCamera;
		
		private float h= 0f;
		private float v= 0f;
		private float horozontalSpeed= 1f;
		private float verticalSpeed= 1f;
public Transform toopa;
		void Update () {
		
		// Turns 0.5 degrees every frame, so spin speed follows frame rate.
		transform.Rotate(0f, 0.5f, 0);
		

if(Input.touchCount == 1)
{
	
	Touch touch = Input.GetTouch(0);
	
	if(touch.phase == TouchPhase.Moved){
		
	  h= horozontalSpeed*touch.deltaPosition.x;
		
		// 0.017453292 is pi/180, so a 10-pixel drag turns about 0.17 radians.
		transform.RotateAroundLocal(referenceCamera.up, -0.017453292f*h);
	
	}
	
}
		
		}
		
		
}
