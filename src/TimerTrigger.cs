/*
 * Activates the assigned timer object when any collider enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class TimerTrigger : MonoBehaviour {
		public GameObject timer;
		void  OnTriggerEnter ( Collider hit ) {
		
		timer.gameObject.SetActive(true);
}
}
