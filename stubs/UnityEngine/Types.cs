// Stand-in for the Unity engine's plain value types, textures, keys and touches.
using System;

namespace UnityEngine
{
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;
		
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		
		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
	
	public struct Vector2
	{
		public float x;
		public float y;
		
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
		
		public static Vector2 zero
		{
			get
			{
				return new Vector2(0, 0);
			}
		}
	}
	
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		
		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
	
	public static class Mathf
	{
		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}
		
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
	}
	
	public class Texture : Object
	{
		public int width;
		public int height;
	}
	
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
	
	/// <summary>
	/// Only None and P exist in this stub, unlike Unity, whose KeyCode lists every key.
	/// </summary>
	public enum KeyCode
	{
		None,
		P
	}
	
	public enum TouchPhase
	{
		Began,
		Moved
	}
	
	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}
}
