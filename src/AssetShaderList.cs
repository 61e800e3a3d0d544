/*
 * Component that only holds an array of shaders assigned in the inspector.
 */
using UnityEngine;

public class AssetShaderList : MonoBehaviour {
     public Shader[] shdader;
}
