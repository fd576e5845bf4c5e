// Stands in for the Unity engine (UnityEngine.dll): the app's data folder, Resources.Load, WWW on
// local URLs and asset bundles. The stand-in's bundle file is a text file of the names of the blank
// placeholder objects that it holds, one a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>The app's data folder; the host sets it.</summary>
		public static string dataPath { get; set; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>Finds dataPath/Resources/path with .guiskin, .png or .mat; else null. One asset a path.</summary>
		public static Object Load(string path)
		{
			Object asset;
			if (loaded.TryGetValue(path, out asset))
				return asset;
			string file = Path.Combine(Application.dataPath, "Resources", path);
			string name = Path.GetFileName(path);
			if (path.Length == 0)
				asset = null;
			else if (File.Exists(file + ".guiskin"))
				asset = new GUISkin { name = name };
			else if (File.Exists(file + ".png"))
				asset = Texture2D.FromFile(name, File.ReadAllBytes(file + ".png"));
			else if (File.Exists(file + ".mat"))
				asset = new Material(name);
			loaded[path] = asset;
			return asset;
		}
	}

	/// <summary>Reads file:// URLs, and jar:file://apk!/path as the file apk/path. Done when made.</summary>
	public class WWW : IDisposable
	{
		byte[] aBytes;
		readonly string sUrl;

		public WWW(string url)
		{
			sUrl = url;
			string path = null;
			int bang = url.IndexOf("!/");
			if (url.StartsWith("jar:file://") && bang > 0)
				path = url.Substring(11, bang - 11) + "/" + url.Substring(bang + 2);
			else if (url.StartsWith("file://"))
				path = url.Substring(7);
			if (path != null && File.Exists(path))
				aBytes = File.ReadAllBytes(path);
			else
				error = "Couldn't open file " + (path ?? url);
		}

		public string url { get { return sUrl; } }
		public bool isDone { get { return true; } }
		public string error { get; private set; }
		public byte[] bytes { get { return aBytes; } }
		public string text { get { return aBytes == null ? string.Empty : Encoding.UTF8.GetString(aBytes); } }
		public Texture2D texture { get { return Texture2D.FromFile(Path.GetFileName(sUrl), aBytes ?? new byte[0]); } }
		public AssetBundle assetBundle { get { return aBytes == null ? null : new AssetBundle(text); } }
		public void Dispose() { aBytes = null; }
	}

	public class AssetBundle : Object
	{
		readonly HashSet<string> names = new HashSet<string>();

		internal AssetBundle(string list)
		{
			foreach (string line in list.Split('\n'))
				if (line.Trim().Length > 0) names.Add(line.Trim());
		}

		/// <summary>A blank object of that name, not placed in the scene; a null asset when the bundle does not hold it.</summary>
		public AssetBundleRequest LoadAsync(string name, Type type)
		{
			return new AssetBundleRequest { asset = names.Contains(name) ? new GameObject(name, false) : null };
		}
	}

	public class AssetBundleRequest
	{
		public Object asset { get; internal set; }
		public bool isDone { get { return true; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Write("Log", message); }
		public static void LogWarning(object message) { Engine.Write("Warning", message); }
		public static void LogError(object message) { Engine.Write("Error", message); }
	}
}
