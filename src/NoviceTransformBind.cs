/*
 * Mirrors this object's local position, rotation and scale onto a scene object found by path, and
 * keeps its active state equal to Visible; while that object is missing, LateUpdate retries the
 * lookup instead of copying.
 */
using UnityEngine;

public class NoviceTransformBind : MonoBehaviour {

	public string BindTransformPath;
	Transform targetTransform;
	Transform myTransform;
	void Awake() {
	}

	void Start () {
		GameObject t = GameObject.Find (BindTransformPath);
		if (t != null) {
			targetTransform = t.transform;
		} 
		myTransform = this.transform;
	}
		
	public bool Visible = true;

	// Update is called once per frame
	void LateUpdate () {
		if (targetTransform == null) {
			GameObject t = GameObject.Find (BindTransformPath);
			if (t != null) {
				targetTransform = t.transform;
			} 
			myTransform = this.transform;
		} else {
			// Local values are copied, so world poses match only under matching parents.
			targetTransform.localPosition = myTransform.localPosition;
			targetTransform.localRotation = myTransform.localRotation;
			targetTransform.localScale = myTransform.localScale;
			if (targetTransform.gameObject.activeSelf != Visible) {
				targetTransform.gameObject.SetActive (Visible);
			}
		}
	}
}
