using System;
using System.Collections.Generic;

/// <summary>
/// The actions that the game's scripts add under a GameActionType, and the deferred actions that
/// they queue for the end of the play frame. GameManager's Awake starts a fresh set of actions at
/// each level load.
/// </summary>
public static class EventManager
{
	static Dictionary<GameActionType, List<Action>> actions;
	static List<Action> deferredActions = new List<Action>();
	
	public static void InitActions()
	{
		actions = new Dictionary<GameActionType, List<Action>>();
		foreach (GameActionType type in Enum.GetValues(typeof(GameActionType)))
		{
			actions[type] = new List<Action>();
		}
	}
	
	public static void AddAction(GameActionType type, Action action)
	{
		actions[type].Add(action);
	}
	
	public static void AddDeferredAction(Action action)
	{
		deferredActions.Add(action);
	}
	
	public static void CallAllActions(GameActionType type)
	{
		foreach (Action action in actions[type].ToArray())
		{
			action();
		}
	}
	
	public static void CallUpdateActions()
	{
		CallAllActions(GameActionType.Update);
	}
	
	public static void CallFixedUpdateActions()
	{
		CallAllActions(GameActionType.FixedUpdate);
	}
	
	public static void UpdateAllControllers()
	{
		CallAllActions(GameActionType.UpdateController);
	}
	
	/// <summary>
	/// Runs the queued actions once. Actions that they queue wait for the next call.
	/// </summary>
	public static void UpdateDeferredActions()
	{
		List<Action> queued = deferredActions;
		deferredActions = new List<Action>();
		foreach (Action action in queued)
		{
			action();
		}
	}
	
	public static void ClearDeferredActions()
	{
		deferredActions.Clear();
	}
}
