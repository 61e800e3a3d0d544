/*
 * Owns a single XLua environment on a lazily created object that is kept across scene loads.
 * HotFix runs Lua source strings in it, and Update calls Tick on it at most about once a second.
 */
using System;
using UnityEngine;
using XLua;

public class Lua_Main : MonoBehaviour
{
    /// <summary>
    /// Created together with the component, so every caller of GetluaEnv shares this one
    /// environment.
    /// </summary>
    private LuaEnv luaEnv = new LuaEnv();
    private float lastGCTime;
    private const float GCInterval = 1f;
    public static Lua_Main instance;

    public static Lua_Main GetInstance()
    {
        if (instance == null)
        {
            GameObject target = new GameObject();
            instance = target.AddComponent<Lua_Main>();
            UnityEngine.Object.DontDestroyOnLoad(target);
        }
        return instance;
    }

    public LuaEnv GetluaEnv()
    {
        return this.luaEnv;
    }

    public void HotFix(string fixString)
    {
        Logger.Log("HotFix:" + fixString);
        this.luaEnv.DoString(fixString, "chunk", null);
        Logger.Log("HotFix End");
    }

    private void Update()
    {
        if ((Time.time - this.lastGCTime) > GCInterval)
        {
            this.luaEnv.Tick();
            this.lastGCTime = Time.time;
        }
    }
}
