/// <summary>
/// The screen that GameManager shows: play, or one of its menus and dialogs.
/// </summary>
public enum GameState
{
	GameProcess,
	GameMenu,
	StartMenu,
	StartDialog,
	NewRecordDialog,
	RecordsTable,
	Tutorial,
	Credits,
	BadLicense
}
