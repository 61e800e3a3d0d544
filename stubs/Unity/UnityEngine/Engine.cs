// Stand-in for the Unity engine's services: Time, Screen, Input, LayerMask, Debug, Application,
// Camera and the script attributes. Not the engine: there is no device, the screen is a set
// size, logs go to stdout and the application's folders lie under the working directory.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();

		/// <summary>Seconds since the start, read now.</summary>
		public static float realtimeSinceStartup
		{
			get { return (float)clock.Elapsed.TotalSeconds; }
		}

		/// <summary>Seconds since the start, at the start of this frame.</summary>
		public static float time { get; private set; }

		public static float deltaTime { get; private set; }

		internal static void BeginFrame()
		{
			float now = realtimeSinceStartup;
			deltaTime = now - time;
			time = now;
		}
	}

	/// <summary>1280x720 unless a test sets another size.</summary>
	public static class Screen
	{
		public static int width { get; set; } = 1280;

		public static int height { get; set; } = 720;

		public static int sleepTimeout { get; set; }
	}

	/// <summary>No pointer device: no button is ever released.</summary>
	public static class Input
	{
		public static bool GetMouseButtonUp(int button)
		{
			return false;
		}
	}

	public static class LayerMask
	{
		static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		/// <summary>The engine's built-in layers; a name the project settings would add is -1 here.</summary>
		public static int NameToLayer(string layerName)
		{
			return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(builtIn, layerName);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception)
		{
			Console.WriteLine("Exception: " + exception);
		}
	}

	public static class Application
	{
		public static string persistentDataPath
		{
			get
			{
				string path = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static string version
		{
			get { return "1.0"; }
		}
	}

	public enum CameraClearFlags
	{
		Skybox = 1,
		Color = 2,
		Depth = 3,
		Nothing = 4
	}

	public sealed class Camera : Behaviour
	{
		public CameraClearFlags clearFlags { get; set; }

		/// <summary>The first enabled camera on an active object.</summary>
		public static Camera main
		{
			get { return FindObjectOfType<Camera>(); }
		}

		public Rect pixelRect
		{
			get { return new Rect(0f, 0f, Screen.width, Screen.height); }
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}
}

// Scripts import these two namespaces and use nothing from them; a namespace is seen in a
// referenced assembly only through a type, so each holds an empty one.
namespace UnityEngine.UI
{
	internal static class Namespace
	{
	}
}

namespace UnityEngine.Assertions
{
	internal static class Namespace
	{
	}
}
