// Stand-in for the xLua plug-in's Lua environment: hands the Lua code on to the MoonSharp
// interpreter (served package), so a chunk really runs as Lua. As under xLua, print writes to the
// engine's log and an error's text names the chunk and line. Only the members the game calls.
using System;
using System.Linq;
using MoonSharp.Interpreter;

namespace XLua
{
	public class LuaTable
	{
	}

	public class LuaEnv
	{
		readonly Script script = new Script();

		public LuaEnv()
		{
			script.Options.DebugPrint = UnityEngine.Debug.Log;
		}

		/// <summary>Runs chunk and returns its results; a Lua error is thrown.</summary>
		public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
		{
			DynValue result;
			try
			{
				result = script.DoString(chunk, null, chunkName);
			}
			catch (InterpreterException e)
			{
				throw new Exception(e.DecoratedMessage, e);
			}
			if (result.Type == DataType.Tuple)
				return result.Tuple.Select(v => v.ToObject()).ToArray();
			return result.IsVoid() ? new object[0] : new[] { result.ToObject() };
		}

		/// <summary>MoonSharp's objects are freed by the .NET collector: nothing is pending here.</summary>
		public void Tick()
		{
		}
	}

	public enum OptimizeFlag
	{
		Default,
		PackAsTable
	}

	/// <summary>How xLua passes a struct to Lua; MoonSharp needs no such hint.</summary>
	[AttributeUsage(AttributeTargets.Struct)]
	public sealed class GCOptimize : Attribute
	{
		public GCOptimize(OptimizeFlag flag = OptimizeFlag.Default)
		{
		}
	}
}
