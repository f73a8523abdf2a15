/*
 * Spins the object half a degree per frame about its own Y axis, and turns it further while a
 * single finger drags.
 */
using UnityEngine;

[System.Serializable]
public class TouchRotator : MonoBehaviour {
		
		public Transform referenceCamera;
		
		private float h= 0f;
		private float v= 0f;
		private float horizontalSpeed= 1f;
		private float verticalSpeed= 1f;
public Transform toopa;
		void Update () {
		
		transform.Rotate(0f, 0.5f, 0);
		

if(Input.touchCount == 1)
{
	
	Touch touch = Input.GetTouch(0);
	
	// Only the horizontal part of the drag is read; with horizontalSpeed 1, h equals that frame's
	// x pixel delta.
	if(touch.phase == TouchPhase.Moved){
		
	  h= horizontalSpeed*touch.deltaPosition.x;
		
		// RotateAroundLocal takes radians: a 10-pixel drag turns 10 degrees.
		transform.RotateAroundLocal(referenceCamera.up, -Mathf.Deg2Rad*h);
	
	}
	
}
		
		}
		
		
}
