/*
 * Drives the example into play and checks the actions that EventManager calls: audio actions on
 * the pause key, frame and physics-step actions, deferred actions and restart actions. Each test
 * adds its actions once the scene it needs is reached, and then counts the calls over further
 * commands or frames.
 */
using UnityEngine;
using Xunit;

public class EventTests : GameTest
{
	[Fact]
	public void KeyPPausesAndResumesPlayWithTheAudioActions()
	{
		int paused = 0;
		int played = 0;
		// Each command runs two frames, so play has begun before the audio actions are added.
		Do("click START GAME", "click GOOO!!!");
		EventManager.AddAction(GameActionType.AudioPause, () => paused++);
		EventManager.AddAction(GameActionType.AudioPlay, () => played++);
		Do("key P");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, paused);
		Do("key P");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, played);
	}
	
	[Fact]
	public void FrameActionsRunInPlayPhysicsStepsWhileNotPausedAndDeferredActionsOnce()
	{
		int frames = 0;
		int steps = 0;
		int deferred = 0;
		EventManager.AddAction(GameActionType.Update, () => frames++);
		EventManager.AddAction(GameActionType.FixedUpdate, () => steps++);
		// At the start menu neither the frame nor the physics-step actions are expected to run.
		Do("");
		Assert.Equal(0, frames + steps);
		
		Do("click START GAME", "click GOOO!!!");
		// Zeroed so that frames run by the commands above do not count.
		frames = steps = 0;
		EventManager.AddDeferredAction(() => deferred++);
		// Two frames run directly with no input. The deferred action queued before them is
		// expected to run in only one of them.
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(2, frames);
		Assert.Equal(2, steps);
		Assert.Equal(1, deferred);
		
		// With pause set, frame actions go on but physics steps are expected to stop.
		GameManager.pause = true;
		Engine.Frame();
		Assert.Equal(3, frames);
		Assert.Equal(2, steps);
	}
	
	[Fact]
	public void NewGameCallsTheRestartActionsAndDropsWhatTheyDefer()
	{
		bool restarted = false;
		bool deferredRan = false;
		Do("click START GAME", "click GOOO!!!", "menu");
		EventManager.AddAction(GameActionType.RestartLevel, () =>
		{
			restarted = true;
			EventManager.AddDeferredAction(() => deferredRan = true);
		});
		// GOOO!!! and the empty line run frames in play, where a deferred action left from the
		// restart would have run.
		Do("click NEW GAME", "click GOOO!!!", "");
		Assert.True(restarted);
		Assert.False(deferredRan);
	}
}
