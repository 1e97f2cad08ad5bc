/*
 * Stand-in for the Unity engine's immediate-mode GUI: each Box, Label, Button and DrawTexture is
 * recorded with its style and screen rect (after GUI.matrix) for the host to show. A Button
 * returns true when it is the first drawn in the frame whose rect holds the host's click.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft = 0, UpperCenter = 1 }

	public class GUIStyle
	{
		public string name;
		public TextAnchor alignment;
		public Vector2 contentOffset;
	}

	// Missing art is blank: a style is made on first ask.
	public class GUISkin : Object
	{
		Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.ContainsKey(styleName)) styles[styleName] = new GUIStyle { name = styleName };
			return styles[styleName];
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white;

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("Box", position, text, style.name);
		}

		public static void Label(Rect position, string text)
		{
			Engine.Draw("Label", position, text, "label");
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("Label", position, text, style.name);
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Engine.Draw("DrawTexture", position, string.Empty, string.Empty);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("Button", position, text, style.name);
			Rect screen = Engine.drawing[Engine.drawing.Count - 1].rect;
			if (Engine.click == null || !screen.Contains(Engine.click.Value)) return false;
			Engine.click = null;
			return true;
		}
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 1280; } }
	}
}
