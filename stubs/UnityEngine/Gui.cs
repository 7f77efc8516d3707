// Stand-in for the Unity engine's immediate-mode GUI: a button is pressed when the frame's tap falls
// inside it, and what each OnGUI pass draws is recorded for the printed screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode
	{
		StretchToFill = 0,
		ScaleAndCrop = 1,
		ScaleToFit = 2
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public float fixedWidth;
		public float fixedHeight;

		public GUIStyle(string name)
		{
			this.name = name;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle("button");
		public GUIStyle horizontalSlider = new GUIStyle("horizontalslider");
		public GUIStyle horizontalSliderThumb = new GUIStyle("horizontalsliderthumb");
		public GUIStyle[] customStyles;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Color color;
	}

	public static class GUI
	{
		public static GUISkin skin;
		internal static Vector2? click;
		internal static List<string> shown = new List<string>();
		static List<string> drawing = new List<string>();

		internal static void Begin()
		{
			drawing = new List<string>();
		}

		internal static void End()
		{
			shown = drawing;
			click = null;
		}

		internal static void Clear()
		{
			skin = null;
			click = null;
			shown.Clear();
			drawing.Clear();
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, skin == null ? null : skin.button);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Pressed(position, "button " + (style == null ? "" : style.name) + (text.Length > 0 ? " \"" + text + "\"" : ""));
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Pressed(position, "button " + style.name + (image == null ? "" : " " + image.name));
		}

		// The first button under the tap takes the click, as the engine uses up the event.
		static bool Pressed(Rect position, string what)
		{
			drawing.Add(what + " " + position);
			if (click.HasValue && position.Contains(click.Value))
			{
				click = null;
				return true;
			}
			return false;
		}

		/// <summary>
		/// The style is ignored here, unlike Unity, which draws the label in it; the text is only
		/// recorded.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawing.Add("label \"" + text + "\" " + position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			DrawTexture(position, image, ScaleMode.StretchToFill);
		}

		/// <summary>
		/// scaleMode is ignored in this stub, unlike Unity, which fits the image to the rect by it.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			drawing.Add("texture " + (image == null ? "none" : image.name) + " " + position);
		}
	}
}
