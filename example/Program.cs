// The example start. It does the engine's part for the game: it builds the scene as the scene file
// would, with blank placeholder textures and silent audio clips, runs frames, takes the player's
// input as typed commands and prints the screen.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	const string help = "commands: click CAPTION, type TEXT, key P, drag DY, score N, menu, gameover, hud off, hud on, license; an empty line runs one more frame";
	
	static string lastScreen;
	
	static void Main()
	{
		Start();
		string line;
		while (Engine.running && (line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}
	
	// Registers the scene as level 0, loads it and runs the first frame.
	public static void Start()
	{
		Engine.running = true;
		Engine.Register(0, BuildScene);
		Engine.Load(0);
		Engine.Frame();
		PrintScreen();
	}
	
	// Runs a frame with the command's input, then one more frame, which draws its result.
	public static void Command(string line)
	{
		string[] words = line.Split(new char[] { ' ' }, 2);
		string argument = words.Length > 1 ? words[1] : string.Empty;
		switch (words[0])
		{
			case "click":
				Input.click = argument;
				break;
			case "type":
				Input.inputString = argument;
				break;
			case "key":
				Enum.TryParse(argument, out Input.keyDown);
				break;
			case "drag":
				Touch touch = new Touch();
				touch.position = new Vector2(Screen.width / 2, Screen.height / 2);
				touch.deltaPosition = new Vector2(0, float.Parse(argument, CultureInfo.InvariantCulture));
				touch.phase = TouchPhase.Moved;
				Input.touches = new Touch[] { touch };
				break;
			case "score":
				GameManager.playerScore = float.Parse(argument, CultureInfo.InvariantCulture);
				break;
			case "menu":
				GameManager.GoToGameMenu();
				break;
			case "gameover":
				GameManager.GoToNewRecordDialog();
				break;
			case "hud":
				GameManager.SetGUIVisible(argument == "on");
				break;
			case "license":
				GameManager.GoToBadLicense();
				break;
			case "":
				break;
			default:
				Console.WriteLine(help);
				return;
		}
		if (line != string.Empty)
		{
			Engine.Frame();
		}
		if (Engine.running)
		{
			Engine.Frame();
			PrintScreen();
		}
	}
	
	static void PrintScreen()
	{
		string screen = "\n| " + string.Join("\n", Engine.screen).Replace("\n", "\n| ");
		if (screen != lastScreen)
		{
			Console.WriteLine(screen);
			lastScreen = screen;
		}
	}
	
	// The scene: GameManager's GameObject first, so that its Awake starts the event actions before
	// any other script adds one, then the HUD, each icon before its count.
	public static void BuildScene()
	{
		GameObject managerObject = new GameObject();
		GameManager manager = managerObject.AddComponent<GameManager>();
		managerObject.AddComponent<DifficultyManager>();
		SoundManager sound = managerObject.AddComponent<SoundManager>();
		managerObject.AddComponent<AudioSource>();
		sound.buttonClick = Clip("click");
		sound.menuMusic = Clip("menu music");
		sound.gameMusic = Clip("game music");
		
		manager._GUISkin = new GUISkin();
		manager._GUISkin.customStyles = new GUIStyle[] { new GUIStyle(), new GUIStyle() };
		manager.menuTitle = Blank("menu title", 512, 128);
		manager.menuBackground1 = Blank("menu background 1", 1280, 720);
		manager.menuBackground2 = Blank("menu background 2", 1280, 720);
		manager.tutorialContent = new Texture2D[24];
		for (int i = 0; i < manager.tutorialContent.Length; i++)
		{
			manager.tutorialContent[i] = Blank("tutorial image " + (i + 1), 96, 96);
		}
		
		manager.playerScoreIcon = Icon("score icon", 10);
		manager.playerScoreLabel = Label(10);
		manager.difficultyLevelIcon = Icon("difficulty level icon", 210);
		manager.difficultyLevelLabel = Label(210);
		manager.cannonAmmoCountIcon = Icon("cannon ammo icon", 410);
		GUILabel cannonAmmoCountLabel = Label(410);
		manager.rocketAmmoCountIcon = Icon("rocket icon", 610);
		GUILabel rocketAmmoCountLabel = Label(610);
		manager.livesCountIcon = Icon("lives icon", 810);
		GUILabel livesCountLabel = Label(810);
		// The FPS label stays hidden: nothing sets its text.
		manager.FPSLabel = Label(1010);
		manager.FPSLabel.visible = false;
		
		MyCompass compass = new GameObject().AddComponent<MyCompass>();
		compass.texture = Blank("compass", 128, 128);
		compass.rect = new Rect(1142, 572, 128, 128);
		Radio radio = new GameObject().AddComponent<Radio>();
		radio.texture = Blank("radio", 256, 64);
		radio.rect = new Rect(10, 646, 256, 64);
		
		Player player = new GameObject().AddComponent<Player>();
		player.cannonAmmoCountLabel = cannonAmmoCountLabel;
		player.rocketAmmoCountLabel = rocketAmmoCountLabel;
		player.livesCountLabel = livesCountLabel;
	}
	
	static Texture2D Blank(string name, int width, int height)
	{
		Texture2D texture = new Texture2D(width, height);
		texture.name = name;
		return texture;
	}
	
	static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}
	
	static MyGUIIcon Icon(string name, float x)
	{
		MyGUIIcon icon = new GameObject().AddComponent<MyGUIIcon>();
		icon.texture = Blank(name, 32, 32);
		icon.position = new Vector2(x, 10);
		return icon;
	}
	
	static GUILabel Label(float x)
	{
		GUILabel label = new GameObject().AddComponent<GUILabel>();
		label.rect = new Rect(x + 40, 10, 150, 32);
		return label;
	}
}
