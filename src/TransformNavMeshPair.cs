/*
 * Holds a Transform together with a NavMeshAgentExtend as plain public fields.
 */
using UnityEngine;


public class TransformNavMeshPair
{
    public Transform Trans;

    public NavMeshAgentExtend Nav;
}
