// Stands in for the Unity engine (UnityEngine.dll): input, screen, time and the frame loop. The
// host (the player, or a test) sets the input for one frame and runs frames through Engine.Frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}

	public static class Input
	{
		static readonly HashSet<int> down = new HashSet<int>(), up = new HashSet<int>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		/// <summary>Pixels from the bottom left; the host sets it.</summary>
		public static Vector3 mousePosition { get; set; }

		public static bool GetMouseButtonDown(int button) { return down.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return up.Contains(button); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		/// <summary>The host presses a mouse button for the next frame.</summary>
		public static void PressMouse(int button) { down.Add(button); }
		/// <summary>The host releases a mouse button in the next frame.</summary>
		public static void ReleaseMouse(int button) { up.Add(button); }
		/// <summary>The host presses a key for the next frame.</summary>
		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		internal static void EndFrame() { down.Clear(); up.Clear(); keysDown.Clear(); }
		internal static void Reset() { EndFrame(); mousePosition = Vector3.zero; }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Time
	{
		/// <summary>The step of each frame in seconds; the host may change it.</summary>
		public static float deltaTime { get; set; } = 1f / 30f;
	}

	/// <summary>The frame loop and the scene the stand-in keeps; not part of Unity's API.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Every message the log took since the last reset.</summary>
		public static readonly List<string> log = new List<string>();
		/// <summary>Where the log is echoed; null for nowhere.</summary>
		public static TextWriter echo = Console.Out;
		public static int frameCount { get; private set; }

		/// <summary>The scene's objects, in the order they were made.</summary>
		public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }

		/// <summary>Empties the scene and forgets the input, time, log and loaded resources.</summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			log.Clear();
			Resources.loaded.Clear();
			Input.Reset();
			GUI.BeginFrame();
			Event.current = new Event();
			RenderTexture.active = null;
			RenderSettings.ambientLight = default(Color);
			frameCount = 0;
		}

		/// <summary>Runs one frame: Start, Update, coroutines, animation, then OnGUI, as Unity orders them.</summary>
		public static void Frame()
		{
			frameCount++;
			StartPending();
			foreach (MonoBehaviour mb in Running())
				Send(mb, "Update");
			foreach (Coroutine c in routines.ToArray())
				if (c.Ready) c.Step();
			routines.RemoveAll(c => c.done);
			foreach (GameObject go in objects.ToArray())
			{
				Animation a = go.animation;
				if (a != null && a.enabled && go.activeInHierarchy) a.Advance(Time.deltaTime);
			}
			StartPending();
			Event e = new Event { mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) };
			if (Input.GetMouseButtonDown(0)) e.type = EventType.MouseDown;
			else if (Input.GetMouseButtonUp(0)) e.type = EventType.MouseUp;
			Event.current = e;
			GUI.BeginFrame();
			foreach (MonoBehaviour mb in Running())
				Send(mb, "OnGUI");
			Input.EndFrame();
		}

		static void StartPending()
		{
			foreach (MonoBehaviour mb in Running(false))
			{
				mb.started = true;
				Send(mb, "Start");
			}
		}

		/// <summary>Enabled scripts on active objects, started or not as asked.</summary>
		static List<MonoBehaviour> Running(bool started = true)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb != null && mb.enabled && mb.started == started) list.Add(mb);
					}
			return list;
		}

		/// <summary>Calls a script's message method if it has one, logging what it throws; false when it has none.</summary>
		internal static bool Send(MonoBehaviour mb, string method)
		{
			if (mb.destroyed) return false;
			MethodInfo m = Find(mb.GetType(), method);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(mb, null);
				if (result is System.Collections.IEnumerator)
					mb.StartCoroutine((System.Collections.IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
			}
			return true;
		}

		static MethodInfo Find(Type type, string method)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, method), out m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			methods[(type, method)] = m;
			return m;
		}

		internal static void LogException(Exception e)
		{
			Write("Exception", e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static void Write(string kind, object message)
		{
			string line = kind + ": " + message;
			log.Add(line);
			if (echo != null) echo.WriteLine(line);
		}
	}
}
