/*
 * Pair of integers that XLua's GCOptimize attribute packs as a Lua table when it crosses into Lua.
 */
using XLua;

[GCOptimize(OptimizeFlag.PackAsTable)]
public struct PushAsTableStruct
{
    public int x;

    public int y;
}
