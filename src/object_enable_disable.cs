/*
 * Only exposes one GameObject field for the inspector.
 */
using UnityEngine;

[System.Serializable]
public class object_enable_disable : MonoBehaviour {
public GameObject collider1;
		
		void Update () {
		}
}
