// Stand-in for the game engine's immediate-mode GUI (namespace UnityEngine): the engine is not on
// these machines. Nothing is drawn: each call is recorded for the host, and buttons, toggles and
// sliders answer the host's press. GUI rects count y from the top of the screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		LowerLeft,
		LowerCenter,
		LowerRight
	}

	public enum ImagePosition
	{
		ImageLeft,
		TextOnly
	}

	public static class GUI
	{
		/// <summary>One recorded control: kind is label, button, toggle, texture or slider.</summary>
		public class Drawn
		{
			public string kind;
			public Rect rect;
			public string text;
			public string style;
			public float value;
		}

		internal static List<Drawn> drawn = new List<Drawn>();
		static bool used;
		static GUISkin current;
		static readonly GUISkin defaultSkin = new GUISkin();

		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white;

		public static GUISkin skin
		{
			get { return current ?? defaultSkin; }
			set { current = value; }
		}

		internal static void Reset()
		{
			drawn = new List<Drawn>();
			current = null;
			color = Color.white;
		}

		internal static void BeginFrame()
		{
			drawn = new List<Drawn>();
			used = false;
		}

		static void Record(string kind, Rect rect, string text, GUIStyle style, float value)
		{
			drawn.Add(new Drawn { kind = kind, rect = rect, text = text, style = style == null ? null : style.name, value = value });
		}

		/// <summary>A press that began in the rect and was released in it this frame; the first control to take it wins.</summary>
		static bool Clicked(Rect rect)
		{
			if (used || !Input.releasedThisFrame) return false;
			if (!rect.Contains(ToGui(Input.pressStart)) || !rect.Contains(ToGui(Input.pointer))) return false;
			used = true;
			return true;
		}

		static Vector2 ToGui(Vector2 pixel) { return new Vector2(pixel.x, Screen.height - pixel.y); }

		public static bool Button(Rect position, string text) { return Button(position, text, null); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record("button", position, text, style, 0);
			return Clicked(position);
		}

		public static void Label(Rect position, string text) { Record("label", position, text, null, 0); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("label", position, text, style, 0); }
		public static void Label(Rect position, GUIContent content, GUIStyle style) { Record("label", position, content.text, style, 0); }

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			Record("toggle", position, text, style, value ? 1 : 0);
			return Clicked(position) ? !value : value;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("texture", position, image == null ? null : image.name, null, color.a);
		}

		/// <summary>Takes the value under a press that began on the slider.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (Input.touchCount > 0 && position.Contains(ToGui(Input.pressStart)) && position.width > 0)
			{
				value = leftValue + (rightValue - leftValue) * Mathf.Clamp01((Input.pointer.x - position.x) / position.width);
			}
			Record("slider", position, null, null, value);
			return value;
		}
	}

	/// <summary>Gives each named style once, with a blank placeholder background.</summary>
	public class GUISkin : Object
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle style;
			if (!styles.TryGetValue(styleName, out style))
			{
				style = new GUIStyle { name = styleName };
				style.normal.background = new Texture2D(1, 1) { name = styleName };
				style.onNormal.background = new Texture2D(1, 1) { name = styleName + " on" };
				styles[styleName] = style;
			}
			return style;
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public string name = string.Empty;
		public int fontSize;
		public TextAnchor alignment;
		public bool wordWrap;
		public ImagePosition imagePosition;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState();

		/// <summary>An estimate: about half the font size per character of the longest line, plus a square icon.</summary>
		public Vector2 CalcSize(GUIContent content)
		{
			string[] lines = (content.text ?? string.Empty).Split('\n');
			int longest = 0;
			foreach (string line in lines) longest = System.Math.Max(longest, line.Length);
			float width = longest * fontSize * 0.55f + (content.image != null ? fontSize : 0);
			return new Vector2(width, lines.Length * fontSize * 1.2f);
		}
	}

	public class GUIContent
	{
		public string text;
		public Texture image;

		public GUIContent(string text) { this.text = text; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
	}
}
