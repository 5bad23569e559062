/*
 * Runs the game's top-level flow as a static state machine: gameState decides whether Update runs
 * gameplay or OnGUI draws one of eight menu and dialog windows, and previousGameState lets BACK
 * buttons return to the menu that opened a screen. Each GoTo method records the current state as
 * previous, switches state, shows or hides the ad banner and sets pause, whose setter freezes or
 * restores Time.timeScale and fires audio actions through EventManager. Per-frame gameplay work
 * goes to EventManager's update, fixed-update and deferred action lists, while the HUD labels are
 * refreshed with the score and difficulty level. Window callbacks read Windows[windowID], so each
 * id passed to GUI.Window must equal its index in Windows, and Awake must run before any static
 * method that touches instance or Windows.
 */
using System;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Shared height of every menu button; the tutorial also subtracts it when sizing its scroll
	/// view so the BACK button fits under it.
	/// </summary>
	const int buttonHeight = 60;
	
	/// <summary>
	/// Text drawn inside the credits scroll view, whose content rect is a fixed 340 by 700, so
	/// lines added here must still fit that height to stay reachable.
	/// </summary>
	const string credits =
		"DEVELOPMENT\n" +
		"Alex Sample\n" +
		"\n" +
		"3D ART\n" +
		"Modeler One (www.turbosquid.com)\n" +
		"\n" +
		"2D ART\n" +
		"Artist One \"Iconer\" (game-icons.net)\n" +
		"Artist Two (artist-two.example)\n" +
		"Artist Three (artist-three.example)\n" +
		"Artist Four (artist-four.example)\n" +
		"Studio Five (studio-five.example)\n" +
		"\n" +
		"MUSIC\n" +
		"Composer One (www.composer-one.example)\n" +
		"\n" +
		"SOUND FX\n" +
		"Sound Artist One, \"SoundSmith\" (opengameart.org)\n" +
		"Unity Technologies (unity3d.com)\n" +
		"VoiceBunny (unity3d.voicebunny.com)\n" +
		"\n" +
		"TEXTS\n" +
		"Writer One \"Scribe\"\n" +
		"(writer@example.com)\n" +
		"\n" +
		"IXTANIA LOGO\n" +
		"free-logo-design.net\n" +
		"\n" +
		"THANKS\n" +
		"Helper One";
	
	/// <summary>
	/// Applied at the start of every OnGUI pass that draws a menu.
	/// </summary>
	public GUISkin _GUISkin;
	public Texture menuTitle;
	public Texture menuBackground1;
	public Texture menuBackground2;
	
	public GUILabel playerScoreLabel;
	public GUILabel FPSLabel;
	public GUILabel difficultyLevelLabel;
	public MyGUIIcon playerScoreIcon;
	public MyGUIIcon cannonAmmoCountIcon;
	public MyGUIIcon rocketAmmoCountIcon;
	public MyGUIIcon livesCountIcon;
	public MyGUIIcon difficultyLevelIcon;
	/// <summary>
	/// Indexed 0 through 23 by UpdateTutorialGUI, so it needs at least 24 entries or drawing the
	/// tutorial throws.
	/// </summary>
	public Texture2D[] tutorialContent;

	[HideInInspector]
	public static GameManager instance;
	/// <summary>
	/// FPS accumulators: accum sums per-frame rates, frames counts them, and fps is their average
	/// over each updateInterval window.
	/// </summary>
	float accum = 0f;
	int frames = 0;
	float timeleft;
	float fps;
	DifficultyManager difficultyManager;
	
	/// <summary>
	/// Static, so it survives the scene reload done by StartNewGame; it is zeroed only there. It is
	/// shown rounded to an int.
	/// </summary>
	public static float playerScore;
	public static int CommandAScore;
	public static int CommandDScore;
	
	/// <summary>
	/// Window state for all eight screens; each index doubles as the GUI.Window id, and callbacks
	/// look themselves up by that id.
	/// </summary>
	static SDWindowInfo[] Windows;
	Rect gameMenuRect;
	Rect startMenuRect;
	Rect startDialogRect;
	Rect newRecordDialogRect;
	Rect recordsTableRect;
	Rect tutorialRect;
	Rect creditsRect;
	Rect badLicenseRect;
	/// <summary>
	/// Backing field for pause; writing through the pause property rather than this field is what
	/// keeps timeScale and audio in step.
	/// </summary>
	public static bool _pause;
	public static GameState gameState;
	public static GameState previousGameState;
	/// <summary>
	/// Slot returned by Records.IsNewRecord, kept until the player confirms a name in the
	/// new-record dialog.
	/// </summary>
	static int recordIndex;
	
	/// <summary>
	/// Length in seconds of each FPS averaging window; at 60 frames per second, about 15 frames
	/// fall into one window.
	/// </summary>
	float updateInterval = 0.25f;
	
	/// <summary>
	/// Held in a field because immediate-mode TextField returns the edited text each call and needs
	/// the previous value passed back in.
	/// </summary>
	string userName = string.Empty;
	/// <summary>
	/// Running y position for record rows, reset to 110 on every draw.
	/// </summary>
	int heightOffset;
	
	Vector2 creditsScrollPosition = Vector2.zero;
	
	/// <summary>
	/// Running y position for tutorial layout, reset to 10 on every draw so each frame lays out
	/// identically.
	/// </summary>
	static float tutorialOffset;
	Vector2 tutorialScrollPosition = Vector2.zero;
	
	/// <summary>
	/// Static, so it keeps its value across scene reloads; InitGame uses it to choose the start
	/// menu on launch and the start dialog after a restart.
	/// </summary>
	static bool firstRun = true;
	
	/// <summary>
	/// Sets the static instance first, since the static GUI and state methods reach the component's
	/// fields through it.
	/// </summary>
	void Awake()
	{
		instance = this;
		EventManager.InitActions();
		
		difficultyManager = GetComponent<DifficultyManager>();
		
		// Rects are centered on the screen size read once here, so a later resolution change is
		// not reflected. Example at 1280x720: game menu x = 640 - 237 = 403, y = 360 - 227 = 133.
		gameMenuRect = new Rect(Screen.width / 2 - 237, Screen.height / 2 - 227, 475, 455);
		startMenuRect = new Rect(Screen.width / 2 - 237, Screen.height / 2 - 197, 475, 395);
		startDialogRect = new Rect(Screen.width / 2 - 180, Screen.height / 2 - 110, 360, 220);
		// Centering on (Screen.height - 120) / 2 lifts the window 60 px above true center; at 720
		// high, y = 300 - 160 = 140.
		newRecordDialogRect = new Rect(Screen.width / 2 - 190, (Screen.height - 120) / 2 - 160, 380, 320);
		recordsTableRect = new Rect(Screen.width / 2 - 190, (Screen.height - 120) / 2 - 265, 380, 530);
		tutorialRect = new Rect(Screen.width / 2 - 400, 10, 800, Screen.height - 140);
		creditsRect = new Rect(Screen.width / 2 - 250, (Screen.height - 120) / 2 - 265, 500, 530);
		badLicenseRect = new Rect(Screen.width / 2 - 220, Screen.height / 2 - 140, 440, 280);
		
		// The order here fixes the window ids used by the Update* methods: 0 game menu, 1 start
		// menu, 2 start dialog, 3 new record, 4 records, 5 credits, 6 bad license, 7 tutorial.
		Windows = new SDWindowInfo[8];
		Windows[0] = new SDWindowInfo(gameMenuRect, 1.0f, 1.0f, true, 2.0f);
		Windows[1] = new SDWindowInfo(startMenuRect, 1.0f, 1.0f, true, 2.0f);
		Windows[2] = new SDWindowInfo(startDialogRect, 1.0f, 1.0f, true, 2.0f);
		Windows[3] = new SDWindowInfo(newRecordDialogRect, 1.0f, 1.0f, true, 2.0f);
		Windows[4] = new SDWindowInfo(recordsTableRect, 1.0f, 1.0f, true, 2.0f);
		Windows[5] = new SDWindowInfo(creditsRect, 1.0f, 1.0f, true, 2.0f);
		Windows[6] = new SDWindowInfo(badLicenseRect, 1.0f, 1.0f, true, 2.0f);
		Windows[7] = new SDWindowInfo(tutorialRect, 1.0f, 1.0f, true, 2.0f);
		
		// The format pads with leading zeros, so a score of 41.6 rounds to 42 and shows as
		// "000042", and level 3 shows as "03".
		playerScoreLabel.Init(string.Format("{0,6:d6}", Mathf.RoundToInt(playerScore)));
		difficultyLevelLabel.Init(string.Format("{0,2:d2}", difficultyManager.level));
		
		playerScoreIcon.Init();
		cannonAmmoCountIcon.Init();
		rocketAmmoCountIcon.Init();
		livesCountIcon.Init();
		difficultyLevelIcon.Init();
	}
	
	/// <summary>
	/// Runs after every Awake, so InitGame can rely on instance and Windows. Because the scene
	/// reload in StartNewGame creates a new GameManager, this also runs after each restart.
	/// </summary>
	void Start()
	{
		InitGame();
		timeleft = updateInterval;
		EventManager.UpdateAllControllers();
	}
	
	/// <summary>
	/// Shows or hides every HUD element at once, including those owned by the player, compass and
	/// radio, so it needs instance and Player._player to be set already.
	/// </summary>
	public static void SetGUIVisible(bool visible)
	{
		instance.playerScoreLabel.visible = visible;
		instance.difficultyLevelLabel.visible = visible;

		instance.playerScoreIcon.visible = visible;
		instance.cannonAmmoCountIcon.visible = visible;
		instance.rocketAmmoCountIcon.visible = visible;
		instance.livesCountIcon.visible = visible;
		instance.difficultyLevelIcon.visible = visible;
		
		Player._player.SetGUIVisible(visible);
		MyCompass.SetGUIVisible(visible);
		Radio.SetGUIVisible(visible);
	}
	
	/// <summary>
	/// Physics-step actions are skipped while paused, so gameplay objects registered with
	/// EventManager freeze.
	/// </summary>
	void FixedUpdate()
	{
		if (!pause)
		{
			EventManager.CallFixedUpdateActions();
		}
	}
	
	/// <summary>
	/// Gameplay updates, including the P key toggle, run only in the GameProcess state. All menu
	/// states are handled by OnGUI instead.
	/// </summary>
	void Update()
	{
		if (gameState == GameState.GameProcess)
		{
			UpdateGameProcess();
		}
	}
	
	/// <summary>
	/// Order matters: regular update actions run first, then FPS and HUD refresh, then the pause
	/// key, and deferred actions last, so anything deferred during this frame executes after all of
	/// the frame's updates.
	/// </summary>
	void UpdateGameProcess()
	{
		EventManager.CallUpdateActions();
		
		timeleft -= Time.deltaTime;
		// Adds the instantaneous frame rate, scaled by timeScale so paused frames add 0; with
		// deltaTime 0.02 and timeScale 1, each frame adds 50.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// After 0.25 s the window closes. For example, 12 frames adding 50 each give 600 / 12 = 50
		// fps, and the accumulators then restart.
		if (timeleft <= 0.0)
		{
			fps = accum / frames;
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
		playerScoreLabel.SetText(string.Format("{0,6:d6}", Mathf.RoundToInt(playerScore)));
		difficultyLevelLabel.SetText(string.Format("{0,2:d2}", difficultyManager.level));
		
		// Pausing with P leaves gameState at GameProcess, so Update keeps running and P can
		// unpause, while OnGUI still draws no menu.
		if (Input.GetKeyDown(KeyCode.P))
		{
			pause = !pause;
		}
		
		EventManager.UpdateDeferredActions();
	}
	
	/// <summary>
	/// Static pause flag with side effects: setting it to true fires AudioPause actions and sets
	/// timeScale to 0; setting it to false fires AudioPlay actions and restores timeScale to 1,
	/// even if the value did not change.
	/// </summary>
	public static bool pause
	{
		get
		{
			return _pause;
		}
		set
		{
			_pause = value;
			
			if (_pause)
			{
				EventManager.CallAllActions(GameActionType.AudioPause);
				Time.timeScale = 0.0f;
			}
			else
			{
				EventManager.CallAllActions(GameActionType.AudioPlay);
				Time.timeScale = 1.0f;
			}
		}
	}
	
	/// <summary>
	/// On the first launch it opens the start menu; after a restart the reloaded scene's Start
	/// calls this with firstRun false and goes straight to the ready dialog.
	/// </summary>
	public static void InitGame()
	{
		if (firstRun)
		{
			GoToStartMenu();
		}
		else
		{
			GoToStartDialog();
		}
	}
	
	/// <summary>
	/// Resumes the current session without resetting anything, hiding the banner during play.
	/// </summary>
	static void StartGame()
	{
		GoogleMobileAdsPlugin.HideBannerView();
		
		previousGameState = gameState;
		gameState = GameState.GameProcess;
		
		pause = false;
	}
	
	/// <summary>
	/// Clears static unit, spawn point and compass state and the scores, which a scene reload alone
	/// would not reset. It unpauses first so the reloaded scene runs at timeScale 1. The new
	/// GameManager's Start then picks the next state through InitGame.
	/// </summary>
	static void StartNewGame()
	{
		Unit.ReInitUnits();
		pause = false;
		Application.LoadLevel(Application.loadedLevel);
		UnitSpawnPoint.ReInitSpawnPoints();
		MyCompass.ReInitCompass();
		playerScore = 0.0f;
		CommandAScore = 0;
		CommandDScore = 0;
		// RestartLevel actions run before the deferred queue is cleared, so actions queued in the
		// old session cannot fire in the new one.
		EventManager.CallAllActions(GameActionType.RestartLevel);
		
		EventManager.ClearDeferredActions();
	}
	
	/// <summary>
	/// Draws nothing during gameplay; otherwise it dispatches on gameState to the one screen that
	/// belongs to it.
	/// </summary>
	void OnGUI()
	{
		if (gameState == GameState.GameProcess)
		{
			return;
		}
		
		GUI.skin = _GUISkin;
		// Resets full opacity each pass, because every window callback lowers GUI.color alpha to
		// its window's UIAlpha.
		GUI.color = new Color(1, 1, 1, 1);
		
		if (gameState == GameState.GameMenu)
		{
			UpdateGameMenu();
			return;
		}
		if (gameState == GameState.StartMenu)
		{
			UpdateStartMenu();
			return;
		}
		if (gameState == GameState.StartDialog)
		{
			UpdateStartDialog();
			return;
		}
		if (gameState == GameState.NewRecordDialog)
		{
			UpdateNewRecordDialog();
			return;
		}
		if (gameState == GameState.RecordsTable)
		{
			UpdateRecordsTable();
			return;
		}
		if (gameState == GameState.Tutorial)
		{
			UpdateTutorial();
			return;
		}
		if (gameState == GameState.Credits)
		{
			UpdateCredits();
			return;
		}
		if (gameState == GameState.BadLicense)
		{
			UpdateBadLicense();
			return;
		}
	}
	
	/// <summary>
	/// Pausing here stops gameplay under the menu. The recorded previous state lets the records,
	/// credits and tutorial screens return here.
	/// </summary>
	public static void GoToGameMenu()
	{
		GoogleMobileAdsPlugin.ShowBannerView();
		previousGameState = gameState;
		gameState = GameState.GameMenu;
		
		pause = true;
	}
	
	void UpdateGameMenu()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menuBackground2, ScaleMode.ScaleAndCrop, false);
		GUI.DrawTexture(new Rect((Screen.width - menuTitle.width) / 2, 0, menuTitle.width, menuTitle.height), menuTitle, ScaleMode.ScaleAndCrop, false);
		
		// GUI.Window returns the rect after any dragging, so it is stored back to keep the window
		// where the user moved it.
		Windows[0].rect = GUI.Window(0, Windows[0].rect, GameMenuGUI, string.Empty);
	}
	
	/// <summary>
	/// Fades the window's controls by the window's UIAlpha before any of them are drawn.
	/// </summary>
	void GameMenuGUI(int windowID)
	{
		Color tmp = GUI.color;
		tmp.a = Windows[windowID].UIAlpha;
		GUI.color = tmp;
		
		SpaceDGUI.DoWindowTitle(Windows[windowID], "GAME MENU");
		
		if (SpaceDGUI.DoButton(new Rect(60, 110, 355, buttonHeight), "RESUME"))
		{
			SoundManager.ButtonClick();
			StartGame();
			// Returns right after RESUME or NEW GAME changes state, so no more buttons of this
			// menu are drawn in the same pass.
			return;
		}
		
		if (SpaceDGUI.DoButton(new Rect(60, 165, 355, buttonHeight), "NEW GAME"))
		{
			SoundManager.ButtonClick();
			StartNewGame();
			return;
		}
		
		if (SpaceDGUI.DoButton(new Rect(60, 220, 180, buttonHeight), "TUTORIAL"))
		{
			SoundManager.ButtonClick();
			GoToTutorial();
		}
		
		if (SpaceDGUI.DoButton(new Rect(235, 220, 180, buttonHeight), "RECORDS"))
		{
			SoundManager.ButtonClick();
			GoToRecordsTable();
		}
		
		if (SpaceDGUI.DoButton(new Rect(60, 275, 180, buttonHeight), "CREDITS"))
		{
			SoundManager.ButtonClick();
			GoToCredits();
		}
		
		if (SpaceDGUI.DoButton(new Rect(235, 275, 180, buttonHeight), "EXIT"))
		{
			SoundManager.ButtonClick();
			// Exit is ignored in the editor, where Application.Quit has no effect.
			if (!Application.isEditor)
			{
				ExitGame();
			}
		}
		
		if (SpaceDGUI.DoButton(new Rect(60, 330, 355, buttonHeight), "UPGRADE"))
		{
			SoundManager.ButtonClick();
			Application.OpenURL("market://details?id=com.Ixtania.TheBattleOfAlmaak");
		}
	}
	
	/// <summary>
	/// Reloads the records table on every visit to the start menu and switches to menu music.
	/// </summary>
	public static void GoToStartMenu()
	{
		GoogleMobileAdsPlugin.ShowBannerView();
		
		Records.LoadRecords();
		
		SoundManager.PlayMenuMusic();
		
		previousGameState = gameState;
		gameState = GameState.StartMenu;
		
		pause = true;
	}
	
	void UpdateStartMenu()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menuBackground2, ScaleMode.ScaleAndCrop, false);
		GUI.DrawTexture(new Rect((Screen.width - menuTitle.width) / 2, 0, menuTitle.width, menuTitle.height), menuTitle, ScaleMode.ScaleAndCrop, false);
		
		Windows[1].rect = GUI.Window(1, Windows[1].rect, StartMenuGUI, string.Empty);
	}
	
	void StartMenuGUI(int windowID)
	{
		Color tmp = GUI.color;
		tmp.a = Windows[windowID].UIAlpha;
		GUI.color = tmp;
		
		SpaceDGUI.DoWindowTitle(Windows[windowID], "START MENU");
		
		// On the first run the scene is already fresh, so only the ready dialog is needed and
		// firstRun is cleared. Later runs reload the scene through StartNewGame.
		if (SpaceDGUI.DoButton(new Rect(60, 110, 355, buttonHeight), "START GAME"))
		{
			if (!firstRun)
			{
				StartNewGame();
			}
			else
			{
				firstRun = false;
				GoToStartDialog();
			}
			
			SoundManager.ButtonClick();
			return;
		}
		
		if (SpaceDGUI.DoButton(new Rect(60, 165, 180, buttonHeight), "TUTORIAL"))
		{
			SoundManager.ButtonClick();
			GoToTutorial();
		}
		
		if (SpaceDGUI.DoButton(new Rect(235, 165, 180, buttonHeight), "RECORDS"))
		{
			SoundManager.ButtonClick();
			GoToRecordsTable();
		}
		
		if (SpaceDGUI.DoButton(new Rect(60, 220, 180, buttonHeight), "CREDITS"))
		{
			SoundManager.ButtonClick();
			GoToCredits();
		}
		
		if (SpaceDGUI.DoButton(new Rect(235, 220, 180, buttonHeight), "EXIT"))
		{
			SoundManager.ButtonClick();
			if (!Application.isEditor)
			{
				ExitGame();
			}
		}
		
		if (SpaceDGUI.DoButton(new Rect(60, 275, 355, buttonHeight), "UPGRADE"))
		{
			SoundManager.ButtonClick();
			Application.OpenURL("market://details?id=com.Ixtania.TheBattleOfAlmaak");
		}
	}
	
	/// <summary>
	/// Switches to game music but stays paused until the player presses the dialog's button, which
	/// calls StartGame.
	/// </summary>
	public static void GoToStartDialog()
	{
		GoogleMobileAdsPlugin.HideBannerView();
		SoundManager.PlayGameMusic();
		
		previousGameState = gameState;
		gameState = GameState.StartDialog;
		
		pause = true;
	}
	
	void UpdateStartDialog()
	{
		Windows[2].rect = GUI.Window(2, Windows[2].rect, StartDialogGUI, string.Empty);
	}
	
	void StartDialogGUI(int windowID)
	{
		Color tmp = GUI.color;
		tmp.a = Windows[windowID].UIAlpha;
		GUI.color = tmp;
		
		SpaceDGUI.DoWindowTitle(Windows[windowID], "You are ready?!");
		
		if (SpaceDGUI.DoButton(new Rect(60, 100, 240, buttonHeight), "GOOO!!!"))
		{
			SoundManager.ButtonClick();
			StartGame();
		}
	}
	
	/// <summary>
	/// IsNewRecord returns -1 when the score does not qualify, and the player is then sent to the
	/// start menu. Otherwise the returned slot is kept for SetRecord.
	/// </summary>
	public static void GoToNewRecordDialog()
	{
		GoogleMobileAdsPlugin.ShowBannerView();
		
		recordIndex = Records.IsNewRecord(playerScore);
		if (recordIndex != -1)
		{
			pause = true;
			previousGameState = gameState;
			gameState = GameState.NewRecordDialog;
			SoundManager.PlayMenuMusic();
		}
		else
		{
			GoToStartMenu();
		}
	}
	
	void UpdateNewRecordDialog()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menuBackground1, ScaleMode.ScaleAndCrop, false);
		Windows[3].rect = GUI.Window(3, Windows[3].rect, NewRecordDialogGUI, string.Empty);
	}
	
	void NewRecordDialogGUI(int windowID)
	{
		Color tmp = GUI.color;
		tmp.a = Windows[windowID].UIAlpha;
		GUI.color = tmp;
		
		SpaceDGUI.DoWindowTitle(Windows[windowID], "NEW RECORD");
		SpaceDGUI.DoLabel(new Rect(70, 100, 240, 35), "Enter your name");
		// Input is capped at 12 characters.
		userName = GUI.TextField(new Rect(60, 135, 260, 70), userName, 12);
		
		if (SpaceDGUI.DoButton(new Rect(60, 205, 260, buttonHeight), "OK"))
		{
			SoundManager.ButtonClick();
			// An empty name keeps the dialog open; only a non-empty name is stored, saved, and
			// followed by the records table.
			if (userName != string.Empty)
			{
				Records.SetRecord(recordIndex, userName, playerScore);
				Records.SaveRecords();
				GoToRecordsTable();
			}
		}
	}
	
	/// <summary>
	/// Because previousGameState becomes the current state, arriving from the new-record dialog
	/// makes BACK go to the start menu.
	/// </summary>
	static void GoToRecordsTable()
	{
		GoogleMobileAdsPlugin.ShowBannerView();
		
		pause = true;
		previousGameState = gameState;
		gameState = GameState.RecordsTable;
	}
	
	void UpdateRecordsTable()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menuBackground2, ScaleMode.ScaleAndCrop, false);
		Windows[4].rect = GUI.Window(4, Windows[4].rect, UpdateRecordsTableGUI, string.Empty);
	}
	
	void UpdateRecordsTableGUI(int windowID)
	{
		Color tmp = GUI.color;
		tmp.a = Windows[windowID].UIAlpha;
		GUI.color = tmp;
		
		SpaceDGUI.DoWindowTitle(Windows[windowID], "RECORDS");
		
		heightOffset = 110;
		// Rows are 25 px apart starting at 110, so 10 records end at y 360, above the BACK button
		// at 415. A dashed separator is drawn 11 px below every row except the last.
		for (int i = 0; i < Records.items.Count; i++)
		{
			SpaceDGUI.DoTextStyle2(new Rect(60, heightOffset, 200, 25), string.Format("{0}. {1}",
				i + 1, Records.items[i].userName));
			
			if (i != Records.items.Count - 1)
			{
				SpaceDGUI.DoTextStyle2(new Rect(60, heightOffset + 11, 260, 25), new string('-', 35));
			}
			
			SpaceDGUI.DoTextStyle1(new Rect(260, heightOffset, 60, 25), ((int)Mathf.Round(Records.items[i].score)).ToString());
			
			heightOffset += 25;
		}
		
		if (SpaceDGUI.DoButton(new Rect(60, 415, 260, buttonHeight), "BACK"))
		{
			SoundManager.ButtonClick();
			// Any previous state other than the game menu leads back to the start menu.
			if (previousGameState == GameState.GameMenu)
			{
				GoToGameMenu();
			}
			else
			{
				GoToStartMenu();
			}
		}
	}
	
	static void GoToCredits()
	{
		GoogleMobileAdsPlugin.ShowBannerView();
		
		pause = true;
		previousGameState = gameState;
		gameState = GameState.Credits;
	}
	
	void UpdateCredits()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menuBackground2, ScaleMode.ScaleAndCrop, false);
		Windows[5].rect = GUI.Window(5, Windows[5].rect, UpdateCreditsGUI, string.Empty);
	}
	
	void UpdateCreditsGUI(int windowID)
	{
		Color tmp = GUI.color;
		tmp.a = Windows[windowID].UIAlpha;
		GUI.color = tmp;
		
		SpaceDGUI.DoWindowTitle(Windows[windowID], "CREDITS");
		
		Rect contentSizeRect = new Rect(0, 0, 340, 700);
		Rect viewRect = new Rect(60, 120, 380, 280);
		
		// Converts the view rect from window-relative GUI coordinates, which have a top-left
		// origin, to screen coordinates with a bottom-left origin as used by Touch.position.
		// Example: Screen.height 720 and window y 35 give y = 720 - 35 - 120 - 280 = 285.
		Rect touchViewRect = new Rect(Windows[5].rect.x + viewRect.x, Screen.height - Windows[5].rect.y - viewRect.y - viewRect.height, viewRect.width, viewRect.height);
		foreach (Touch touch in Input.touches)
		{
			if (touchViewRect.Contains(touch.position) && touch.phase == TouchPhase.Moved)
			{
				// Only the first moving touch inside the view scrolls. Dragging up adds a positive
				// delta and moves the content up.
				creditsScrollPosition.y += touch.deltaPosition.y;
				break;
			}
		}
		
		creditsScrollPosition = GUI.BeginScrollView(viewRect, creditsScrollPosition, contentSizeRect);
		SpaceDGUI.DoTextStyle1(new Rect(12, 7, contentSizeRect.width, contentSizeRect.height), credits);
		GUI.EndScrollView();
		
		if (SpaceDGUI.DoButton(new Rect(120, 415, 260, buttonHeight), "BACK"))
		{
			SoundManager.ButtonClick();
			if (previousGameState == GameState.GameMenu)
			{
				GoToGameMenu();
			}
			// The two ifs are independent; GoToGameMenu sets previousGameState to Credits, so the
			// second test cannot also fire. From any other previous state, BACK does nothing.
			if (previousGameState == GameState.StartMenu)
			{
				GoToStartMenu();
			}
		}
	}
	
	static void GoToTutorial()
	{
		GoogleMobileAdsPlugin.ShowBannerView();
		
		pause = true;
		previousGameState = gameState;
		gameState = GameState.Tutorial;
	}
	
	void UpdateTutorial()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menuBackground2, ScaleMode.ScaleAndCrop, false);
		Windows[7].rect = GUI.Window(7, Windows[7].rect, UpdateTutorialGUI, string.Empty);
	}
	
	void UpdateTutorialGUI(int windowID)
	{
		Color tmp = GUI.color;
		tmp.a = Windows[windowID].UIAlpha;
		GUI.color = tmp;
		
		SpaceDGUI.DoWindowTitle(Windows[windowID], "TUTORIAL");
		
		// Fixed content height that holds the hand-positioned layout below; moving items further
		// down needs this to grow.
		Rect contentSizeRect = new Rect(0, 0, 640, 2530);
		// The view fills the window minus title space and the button row. With a 720 px screen the
		// window is 580 high, so the view is 580 - 195 - 60 = 325, and BACK sits 15 px below it.
		Rect viewRect = new Rect(60, 120, 680, Windows[7].rect.height - 195 - buttonHeight);
		
		Rect touchViewRect = new Rect(Windows[7].rect.x + viewRect.x, Screen.height - Windows[7].rect.y - viewRect.y - viewRect.height, viewRect.width, viewRect.height);
		foreach (Touch touch in Input.touches)
		{
			if (touchViewRect.Contains(touch.position) && touch.phase == TouchPhase.Moved)
			{
				// Touch drags scroll 1.5 times faster here than in the credits view.
				tutorialScrollPosition.y += 1.5f * touch.deltaPosition.y;
				break;
			}
		}
		
		tutorialScrollPosition = GUI.BeginScrollView(viewRect, tutorialScrollPosition, contentSizeRect);
		
		tutorialOffset = 10;
		SpaceDGUI.DoImage(new Vector2(0, 10), tutorialContent[0]);
		SpaceDGUI.DoTextStyle2(new Rect(200, tutorialOffset, contentSizeRect.width - 180, 410), "    Alright! Listen up maggot! If you think this bloody mission will be all unicorns and rainbows, you are dead wrong! Unless, however, you're thinking about man-eating unicorns and rainbows of pain, then you're pretty much spot on. Today I'm not going to explain to you how to survive this bloody massacre, 'cause you Will die, but I will tell you how to go out with style! As you are flying through space and getting slaughtered by your enemies you will have an interface before you. \n" +
			"    First of all, you shoot your enemies and you do not shot at your allies (not the other way around, don't mess this up!). After a successful kill, you might get some ammo, an extra life, or a repair kit. Speaking of extra lives, our scientists have made it possible for you to die more than once! So you can actually enjoy getting blown up and ripped to pieces a few times in your lifetime! The rest is simple, you just use the virtual controller to steer your ship, accelerate, brake, and all the rest, you'll figure it out on your own.\n" +
			"    Best of luck! You'll need it!");
		tutorialOffset += 430;
		SpaceDGUI.DoTextStyle1(new Rect(0, tutorialOffset, contentSizeRect.width, 50), "I'll explain to you now, what all of those doohickeys are for, so you might not embarrass yourself too much:");
		tutorialOffset += 60;
		SpaceDGUI.DoImage(new Rect(0, tutorialOffset, 650, 360), tutorialContent[1]);
		tutorialOffset += 360 + 30;
		GUI.DrawTexture(new Rect(0, tutorialOffset, 128, 128), tutorialContent[2], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(140, tutorialOffset, 250, 128), "    1. Virtual controller (which helps you control the ship)");
		GUI.DrawTexture(new Rect(380, tutorialOffset, 60, 128), tutorialContent[3], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(450, tutorialOffset, 200, 128), "    2. Buttons that rotate the ship around an axis");
		tutorialOffset += 140;
		GUI.DrawTexture(new Rect(10, tutorialOffset, 48, 100), tutorialContent[4], ScaleMode.ScaleToFit);
		SpaceDGUI.DoTextStyle2(new Rect(70, tutorialOffset, 120, 100), "3. Crosshair");
		GUI.DrawTexture(new Rect(210, tutorialOffset, 20, 100), tutorialContent[5], ScaleMode.ScaleToFit);
		SpaceDGUI.DoTextStyle2(new Rect(240, tutorialOffset, 410, 100), "    4. Target markers (red - enemies, blue - allies). Target markers located on the sides of the screen show you the directing in which to turn in order to face the enemy.");
		tutorialOffset += 120;
		GUI.DrawTexture(new Rect(10, tutorialOffset, 92, 80), tutorialContent[6], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(110, tutorialOffset, 150, 80), "    5. Menu button");
		GUI.DrawTexture(new Rect(310, tutorialOffset, 92, 80), tutorialContent[7], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(430, tutorialOffset, 170, 80), "6. Turn the force shield on or off");
		tutorialOffset += 120;
		GUI.DrawTexture(new Rect(10, tutorialOffset, 92, 80), tutorialContent[8], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(130, tutorialOffset, 520, 80), "    7. Autopilot - if you see that you have successfully locked onto a target - icon 15 - you can press the button and the ship will automatically turn toward the target without the need for you to steer the ship. If you press this button again, you will return to manual steering. During autopilot and manual steering the 6, 7, 8, 9 buttons are still useable.");
		tutorialOffset += 130;
		GUI.DrawTexture(new Rect(10, tutorialOffset, 92, 256), tutorialContent[9], ScaleMode.StretchToFill);
		// Items 8 to 11 stack beside one tall image. From row start R the steps go to R-5, R+64,
		// R+128 and R+192, and the -164 below brings the offset back to R+28. Items 12 and 13
		// therefore sit at R+28 and R+148 in the right column, and item 14 lands at R+298.
		tutorialOffset -= 5;
		SpaceDGUI.DoTextStyle2(new Rect(120, tutorialOffset, 230, 64), "8. Thrusters at full capacity (in this mode you lose the ability to steer)");
		tutorialOffset += 69;
		SpaceDGUI.DoTextStyle2(new Rect(120, tutorialOffset, 230, 64), "9. Move forward");
		tutorialOffset += 64;
		SpaceDGUI.DoTextStyle2(new Rect(120, tutorialOffset, 230, 64), "10. Engines are disabled");
		tutorialOffset += 64;
		SpaceDGUI.DoTextStyle2(new Rect(120, tutorialOffset, 230, 64), "11. Move backward");
		tutorialOffset -= 164;
		GUI.DrawTexture(new Rect(370, tutorialOffset, 92, 80), tutorialContent[10], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(480, tutorialOffset, 170, 80), "12. Fire the laser machinegun");
		tutorialOffset += 120;
		GUI.DrawTexture(new Rect(370, tutorialOffset, 92, 80), tutorialContent[11], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(480, tutorialOffset, 170, 80), "13. Fire anti-aircraft cannon");
		tutorialOffset += 150;
		GUI.DrawTexture(new Rect(10, tutorialOffset, 92, 80), tutorialContent[12], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(120, tutorialOffset, 230, 80), "14. Fire self-aiming missiles (only when you are locked onto a target)");
		tutorialOffset += 8;
		GUI.DrawTexture(new Rect(384, tutorialOffset, 64, 64), tutorialContent[13], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(480, tutorialOffset, 170, 64), "15. Icon of locking onto a target");
		tutorialOffset += 110;
		GUI.DrawTexture(new Rect(10, tutorialOffset, 95, 32), tutorialContent[14], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(130, tutorialOffset, 150, 32), "16. Anti-aircraft cannon ammo");
		GUI.DrawTexture(new Rect(310, tutorialOffset, 95, 32), tutorialContent[15], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(430, tutorialOffset, 200, 32), "17. The number of missiles you have left");
		tutorialOffset += 70;
		GUI.DrawTexture(new Rect(10, tutorialOffset, 100, 32), tutorialContent[16], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(130, tutorialOffset, 150, 32), "18. How many lives you have left");
		GUI.DrawTexture(new Rect(310, tutorialOffset, 100, 32), tutorialContent[17], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(430, tutorialOffset, 230, 32), "19. Current difficulty (the more you kill your enemies the harder it gets)");
		tutorialOffset += 70;
		GUI.DrawTexture(new Rect(160, tutorialOffset, 200, 32), tutorialContent[18], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(380, tutorialOffset, 150, 32), "20. Your score");
		tutorialOffset += 70;
		GUI.DrawTexture(new Rect(10, tutorialOffset, 256, 64), tutorialContent[19], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(290, tutorialOffset, 360, 64), "21. Health of your ship\n" +
			"22. Energy of your energy shield\n" +
			"23. Energy of your laser machinegun");
		tutorialOffset += 110;
		SpaceDGUI.DoImage(new Rect(10, tutorialOffset, 96, 96), tutorialContent[20]);
		SpaceDGUI.DoTextStyle2(new Rect(130, tutorialOffset, 100, 96), "24. Mines\n(it is best avoid them)");
		SpaceDGUI.DoImage(new Rect(270, tutorialOffset, 192, 96), tutorialContent[21]);
		SpaceDGUI.DoTextStyle2(new Rect(490, tutorialOffset, 150, 96), "25. Our ship");
		tutorialOffset += 140;
		GUI.DrawTexture(new Rect(190, tutorialOffset, 256, 20), tutorialContent[22], ScaleMode.StretchToFill);
		tutorialOffset += 30;
		SpaceDGUI.DoTextStyle2(new Rect(30, tutorialOffset, 620, 20), "26. Messages from our allies and our foes (allies - in green, foes - in red)");
		tutorialOffset += 50;
		GUI.DrawTexture(new Rect(110, tutorialOffset, 128, 128), tutorialContent[23], ScaleMode.StretchToFill);
		SpaceDGUI.DoTextStyle2(new Rect(260, tutorialOffset, 390, 128), "     27. Bonuses:\n\n" +
			"Yellow - Anti-aircraft cannon ammo\n" +
			"Red - Self-aiming missiles\n" +
			"Green - Extra life\n" +
			"Blue - Ship repair kit");
		
		GUI.EndScrollView();
		
		if (SpaceDGUI.DoButton(new Rect(270, viewRect.y + viewRect.height + 15, 260, buttonHeight), "BACK"))
		{
			SoundManager.ButtonClick();
			if (previousGameState == GameState.GameMenu)
			{
				GoToGameMenu();
			}
			if (previousGameState == GameState.StartMenu)
			{
				GoToStartMenu();
			}
		}
	}
	
	/// <summary>
	/// Unlike the other menus, this hides the banner and gives no way back, offering only buy or
	/// exit.
	/// </summary>
	public static void GoToBadLicense()
	{
		GoogleMobileAdsPlugin.HideBannerView();
		SoundManager.PlayMenuMusic();
		
		previousGameState = gameState;
		gameState = GameState.BadLicense;
		
		pause = true;
	}
	
	void UpdateBadLicense()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menuBackground1, ScaleMode.ScaleAndCrop, false);
		Windows[6].rect = GUI.Window(6, Windows[6].rect, BadLicenseGUI, string.Empty);
	}
	
	void BadLicenseGUI(int windowID)
	{
		Color tmp = GUI.color;
		tmp.a = Windows[windowID].UIAlpha;
		GUI.color = tmp;
		
		SpaceDGUI.DoWindowTitle(Windows[windowID], "Game is not licensed!");
		
		if (SpaceDGUI.DoButton(new Rect(100, 110, 240, buttonHeight), "BUY NOW"))
		{
			SoundManager.ButtonClick();
			Application.OpenURL("market://details?id=com.Ixtania.TheBattleOfAlmaak");
			// Opens the store page, then quits the game.
			ExitGame();
		}
		
		if (SpaceDGUI.DoButton(new Rect(100, 170, 240, buttonHeight), "EXIT"))
		{
			SoundManager.ButtonClick();
			ExitGame();
		}
	}
	
	void ExitGame()
	{
		Application.Quit();
	}
}
