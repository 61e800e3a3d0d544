using UnityEngine;

/// <summary>
/// Attached to the hero list content; Start is empty, so the component currently has no behavior.
/// </summary>
public class HeroListContentCollider : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
}
