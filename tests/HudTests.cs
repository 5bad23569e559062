/*
 * Checks the HUD in play, and what a level reload by NEW GAME or START GAME puts back: score,
 * level, counts, compass and radio.
 */
using UnityEngine;
using Xunit;

public class HudTests : GameTest
{
	[Fact]
	public void PlayShowsThePaddedScoreAndLevelWithTheIconsAndCounts()
	{
		// 1234.6 is expected as 001235, rounded and padded to six digits. Its level, 1 +
		// (int)(1234.6 / 1000) = 2, shows as 02. 100, 10 and 3 are Player's starting counts.
		Do("click START GAME", "click GOOO!!!", "score 1234.6");
		Assert.True(Shows("texture score icon", "001235", "texture difficulty level icon", "02", "texture lives icon", "100", "10", "3"));
		// 2500 gives level 1 + (int)(2500 / 1000) = 3.
		Do("score 2500");
		Assert.True(Shows("002500", "03"));
	}
	
	[Fact]
	public void HudOffHidesEveryPartAndHudOnShowsItAgain()
	{
		Do("click START GAME", "click GOOO!!!");
		// hud on must give back the same elements in the same order.
		string[] hud = Engine.screen.ToArray();
		Do("hud off");
		Assert.Empty(Engine.screen);
		Do("hud on");
		Assert.Equal(hud, Engine.screen);
	}
	
	[Fact]
	public void NewGameReloadsTheLevelAndOpensTheReadyDialog()
	{
		Do("click START GAME", "click GOOO!!!", "score 1234.6", "hud off", "menu");
		GameManager.CommandAScore = 3;
		GameManager.CommandDScore = 4;
		// These join the static lists when their Awake runs at the start of the next frame, so the
		// reload has full lists to empty.
		new GameObject().AddComponent<Unit>();
		new GameObject().AddComponent<UnitSpawnPoint>();
		Do("click NEW GAME");
		Assert.Equal(GameState.StartDialog, GameManager.gameState);
		Assert.Equal(0, GameManager.playerScore + GameManager.CommandAScore + GameManager.CommandDScore);
		Assert.Empty(Unit.units);
		Assert.Empty(UnitSpawnPoint.spawnPoints);
		// The compass and radio are expected back although hud off was given before the reload.
		Assert.True(Shows("You are ready?!", "000000", "texture compass", "texture radio", "3"));
	}
	
	[Fact]
	public void StartGameAfterAPlayedGameReloadsTheLevel()
	{
		// The record is entered and the table left, so START GAME now follows a played game.
		Do("click START GAME", "click GOOO!!!", "score 10", "gameover", "type Ace", "click OK", "click BACK");
		Assert.Equal(GameState.StartMenu, GameManager.gameState);
		Do("click START GAME");
		Assert.Equal(GameState.StartDialog, GameManager.gameState);
		Assert.Equal(0, GameManager.playerScore);
		Assert.True(Shows("You are ready?!", "000000"));
	}
}
