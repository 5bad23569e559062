// Stand-in for the Unity engine's scene objects and frame loop, not the engine itself: a host
// program (the example) registers its scene builders, loads a level and runs one frame at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static List<Component> components = new List<Component>();
		static List<Component> toAwake = new List<Component>();
		static List<Component> toStart = new List<Component>();
		internal static int pendingLevel = -1;
		
		// What the last frame's OnGUI calls drew, one entry for each element.
		public static List<string> screen = new List<string>();
		public static bool running = true;
		
		public static void Register(int level, Action buildScene)
		{
			levels[level] = buildScene;
		}
		
		// Drops the loaded level's components, builds the level and wakes its new components.
		public static void Load(int level)
		{
			components.Clear();
			toAwake.Clear();
			toStart.Clear();
			pendingLevel = -1;
			Application.loadedLevel = level;
			levels[level]();
			CallOnce(toAwake, "Awake");
		}
		
		public static void Frame()
		{
			CallOnce(toAwake, "Awake");
			CallOnce(toStart, "Start");
			if (Time.timeScale > 0)
			{
				Call(components.ToArray(), "FixedUpdate");
			}
			Call(components.ToArray(), "Update");
			screen = new List<string>();
			Call(components.ToArray(), "OnGUI");
			
			Input.click = null;
			Input.inputString = string.Empty;
			Input.keyDown = KeyCode.None;
			Input.touches = new Touch[0];
			
			if (pendingLevel >= 0)
			{
				Load(pendingLevel);
			}
		}
		
		internal static void Add(Component component)
		{
			components.Add(component);
			toAwake.Add(component);
			toStart.Add(component);
		}
		
		static void CallOnce(List<Component> list, string method)
		{
			Component[] due = list.ToArray();
			list.Clear();
			Call(due, method);
		}
		
		// Calls the method of that name on each component that has one, as the engine does.
		static void Call(Component[] due, string method)
		{
			foreach (Component component in due)
			{
				MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (info != null)
				{
					info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
				}
			}
		}
	}
	
	public class Object
	{
		public string name;
	}
	
	public class GameObject
	{
		List<Component> components = new List<Component>();
		
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Add(component);
			return component;
		}
		
		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject;
		
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}
	
	public class MonoBehaviour : Component
	{
	}
	
	public static class Application
	{
		public static int loadedLevel;
		public static bool isEditor = false;
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game");
		
		static Application()
		{
			Directory.CreateDirectory(persistentDataPath);
		}
		
		// Takes effect at the end of the frame.
		public static void LoadLevel(int level)
		{
			Engine.pendingLevel = level;
		}
		
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
		
		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.running = false;
		}
	}
	
	public static class Time
	{
		const float frameTime = 1.0f / 60;
		static float scale = 1.0f;
		
		public static float timeScale
		{
			get
			{
				return scale;
			}
			set
			{
				if (value != scale)
				{
					Console.WriteLine(value == 0 ? "timeScale 0: the world stands still" : "timeScale " + value);
				}
				scale = value;
			}
		}
		
		public static float deltaTime
		{
			get
			{
				return frameTime * scale;
			}
		}
	}
	
	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}
	
	// The host sets this frame's input; the frame clears it at its end.
	public static class Input
	{
		public static string click;
		public static string inputString = string.Empty;
		public static KeyCode keyDown;
		public static Touch[] touches = new Touch[0];
		
		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}
	
	public class AudioClip : Object
	{
	}
	
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;
		
		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("music: " + clip.name);
		}
		
		public void PlayOneShot(AudioClip oneShot)
		{
			Console.WriteLine("sound: " + oneShot.name);
		}
	}
}
