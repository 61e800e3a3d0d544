/*
 * Unity component holding a map ID; its Start and Update do nothing.
 */
using UnityEngine;

public class GameStoryGround : MonoBehaviour
{
    public int MapID;

	void Start () 
	{
		
	}
	
	void Update () 
	{
		
	}
}
