/*
 * Serializable set of four float offsets, one for each side: up, down, left and right.
 */
using System;

[Serializable]
public struct MoveRect
{
    public float Up;

    public float Down;

    public float Left;

    public float Right;
}
