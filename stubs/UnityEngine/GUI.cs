// Stands in for the Unity engine (UnityEngine.dll): the immediate-mode GUI. A left click reaches
// OnGUI as a MouseDown event at its point (origin top left); each call records what it draws for the
// frame, so the host can print the screen as text.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum EventType { MouseDown = 0, MouseUp = 1, Repaint = 7, Layout = 8, Used = 12 }

	public class Event
	{
		public static Event current = new Event();

		public EventType type = EventType.Repaint;
		public int button;
		public Vector2 mousePosition;

		public void Use() { type = EventType.Used; }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset overflow = new RectOffset();
		public TextAnchor alignment;
		public int fontSize;
		public FontStyle fontStyle;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
	}

	/// <summary>One thing a GUI call drew this frame.</summary>
	public class GUIRecord
	{
		public string kind;
		public Rect rect;
		public string text;

		public override string ToString() { return kind + " " + rect + " " + (text ?? "").Replace("\n", " / "); }
	}

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
		static GUISkin pSkin;

		/// <summary>What OnGUI drew in the last frame.</summary>
		public static readonly List<GUIRecord> drawn = new List<GUIRecord>();

		public static GUISkin skin { get { return pSkin ?? defaultSkin; } set { pSkin = value; } }

		public static void Box(Rect position, string text) { Record("Box", position, text); }
		public static void Label(Rect position, string text) { Record("Label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text); }
		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, image == null ? "(none)" : image.name); }

		/// <summary>True for a left click inside the rect.</summary>
		public static bool Button(Rect position, string text)
		{
			Record("Button", position, text);
			return Clicked(position);
		}

		/// <summary>The index of the clicked cell, the rect split evenly among the texts; else the index given.</summary>
		public static int Toolbar(Rect position, int selected, string[] texts)
		{
			Record("Toolbar", position, string.Join(" | ", texts) + " [" + selected + "]");
			if (texts.Length == 0 || !Clicked(position))
				return selected;
			int cell = (int)((Event.current.mousePosition.x - position.x) / (position.width / texts.Length));
			return cell < texts.Length ? cell : texts.Length - 1;
		}

		static bool Clicked(Rect position)
		{
			Event e = Event.current;
			if (e.type != EventType.MouseDown || e.button != 0 || !position.Contains(e.mousePosition))
				return false;
			e.Use();
			return true;
		}

		static void Record(string kind, Rect position, string text)
		{
			drawn.Add(new GUIRecord { kind = kind, rect = position, text = text });
		}

		internal static void BeginFrame()
		{
			pSkin = null;
			drawn.Clear();
		}
	}
}
