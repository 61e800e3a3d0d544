/*
 * Serializable pair of integer bounds, Min and Max. Nothing here enforces that Min is at most Max.
 */
using System;

[Serializable]
public struct TwoSection
{
    public int Min;

    public int Max;
}
