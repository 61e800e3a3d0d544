/*
 * Holds one public Transform field, AlertTrans, and defines no behaviour.
 */
using UnityEngine;

public class NoviceZone_2 : MonoBehaviour {
	public Transform AlertTrans;

}
