/*
 * When anything enters this trigger, hides the main game object and shows the next-level object.
 */
using UnityEngine;

[System.Serializable]
public class collider : MonoBehaviour {
		public GameObject main_game;
public GameObject nextlevel;

void  OnTriggerEnter ( Collider hit ) {
		
		main_game.gameObject.SetActive(false);
		nextlevel.gameObject.SetActive(true);
}

}
