/*
 * Component holding one public Camera field that Unity serializes for editing.
 */
using UnityEngine;
using Destiny.Game;

public class NGUIRoot : MonoBehaviour
{
	public UnityEngine.Camera NGUICamera;
}
