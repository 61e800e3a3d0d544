using System;
using Xunit;

namespace Destiny.Tests
{
    public class LuaHotFixTests
    {
        [Fact]
        public void HotFixRunsAsLuaAndKeepsItsGlobals()
        {
            Lua_Main lua = Lua_Main.GetInstance();

            lua.HotFix("patched = 40 + 2");

            Assert.Equal(42.0, lua.GetluaEnv().DoString("return patched")[0]);
            Assert.ThrowsAny<Exception>(() => lua.HotFix("error('bad patch')"));
        }
    }
}
