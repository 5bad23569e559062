/// <summary>
/// The kinds of action that EventManager keeps and calls.
/// </summary>
public enum GameActionType
{
	AudioPause,
	AudioPlay,
	RestartLevel,
	Update,
	FixedUpdate,
	UpdateController
}
