// Stand-in for the Unity engine's immediate-mode GUI: nothing is rendered; each element drawn is
// kept as one entry of the frame's screen, and a button is clicked by its caption.
using System;

namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);
		
		public static GUISkin skin;
		public static Color color;
		
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			func(id);
			return clientRect;
		}
		
		public static void Label(Rect position, string text, GUIStyle style = null)
		{
			Engine.screen.Add(text);
		}
		
		public static bool Button(Rect position, string text)
		{
			Engine.screen.Add("[" + text + "]");
			return text == Input.click;
		}
		
		public static string TextField(Rect position, string text, int maxLength)
		{
			text += Input.inputString;
			if (text.Length > maxLength)
			{
				text = text.Substring(0, maxLength);
			}
			Engine.screen.Add("text field: " + text);
			return text;
		}
		
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill, bool alphaBlend = true)
		{
			Engine.screen.Add("texture " + image.name);
		}
		
		// The position returned is kept inside the content, as a scrolled view stops at its ends.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			scrollPosition.x = Math.Max(0, Math.Min(scrollPosition.x, viewRect.width - position.width));
			scrollPosition.y = Math.Max(0, Math.Min(scrollPosition.y, viewRect.height - position.height));
			Engine.screen.Add("scroll " + scrollPosition.x + ", " + scrollPosition.y);
			return scrollPosition;
		}
		
		public static void EndScrollView()
		{
		}
	}
	
	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle[] customStyles = new GUIStyle[0];
	}
	
	public class GUIStyle
	{
	}
	
	public enum ScaleMode
	{
		StretchToFill,
		ScaleAndCrop,
		ScaleToFit
	}
	
	public class HideInInspector : Attribute
	{
	}
}
