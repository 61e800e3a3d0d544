using UnityEngine;

/// <summary>
/// 寻路代理: the navigation agent that moves an object on the scene's navigation mesh.
/// </summary>
public class NavMeshAgentExtend : MonoBehaviour
{
}
