using System;
using System.IO;
using Xunit;

namespace Destiny.Tests
{
    public class LuaHotFixTests
    {
        [Fact]
        public void HotFixRunsAsLuaPrintsToTheLogAndKeepsItsGlobals()
        {
            Lua_Main lua = Lua_Main.GetInstance();
            var output = new StringWriter();
            TextWriter stdout = Console.Out;
            // The assert reads print's output from Console.Out, where Lua's print joins its
            // arguments with a tab, so "patched", 42 appears as "patched\t42".
            Console.SetOut(output);
            try
            {
                lua.HotFix("patched = 40 + 2 print('patched', patched)");
            }
            finally
            {
                Console.SetOut(stdout);
            }

            Assert.Contains("patched\t42", output.ToString());
            Assert.Equal(42.0, lua.GetluaEnv().DoString("return patched")[0]);
            // A failing patch must throw, and its message must start the error location with
            // "chunk:(1".
            Assert.Contains("chunk:(1", Assert.ThrowsAny<Exception>(() => lua.HotFix("error('bad patch')")).Message);
        }
    }
}
