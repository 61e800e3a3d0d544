/*
 * Declares a Unity component whose Start method does nothing.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	void Start () {
	
	}
}
