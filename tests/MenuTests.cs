/*
 * Walks the menus from a first start. It checks the screens each command opens, the game state,
 * the time scale and the ad banner. It reads the console output for the music started, the links
 * opened and the quit.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstStartOpensTheStartMenuPaused()
	{
		Assert.True(Shows("texture menu background 2", "texture menu title", "START MENU", "[START GAME]"));
		// AudioSource.Play prints each music start, and the test's output gathers it.
		Assert.Contains("music: menu music", output.ToString());
		Assert.True(GoogleMobileAdsPlugin.bannerShown);
		Assert.Equal(0, Time.timeScale);
	}
	
	[Fact]
	public void StartGameOpensTheReadyDialogAndGoooStartsPlay()
	{
		Do("click START GAME");
		Assert.True(Shows("You are ready?!"));
		Assert.Contains("music: game music", output.ToString());
		// The banner is expected hidden in the ready dialog and in play alike.
		Assert.False(GoogleMobileAdsPlugin.bannerShown);
		Do("click GOOO!!!");
		Assert.Equal(GameState.GameProcess, GameManager.gameState);
		Assert.False(GameManager.pause);
		Assert.Equal(1, Time.timeScale);
		Assert.False(GoogleMobileAdsPlugin.bannerShown);
	}
	
	[Fact]
	public void GameMenuShowsTheBannerPausedAndResumeGoesBackToPlay()
	{
		Do("click START GAME", "click GOOO!!!", "menu");
		Assert.True(Shows("GAME MENU"));
		Assert.True(GoogleMobileAdsPlugin.bannerShown);
		Assert.Equal(0, Time.timeScale);
		Do("click RESUME");
		Assert.Equal(GameState.GameProcess, GameManager.gameState);
		Assert.Equal(1, Time.timeScale);
	}
	
	[Fact]
	public void TutorialScrollsOneAndAHalfTimesTheDragAndGoesBackToTheStartMenu()
	{
		Do("click TUTORIAL");
		Assert.True(Shows("TUTORIAL", "texture tutorial image 1", "texture tutorial image 24", "scroll 0, 0"));
		// The drag's touch, at the screen center, moves 100. The tutorial is expected to scroll
		// 150, one and a half times the drag. BeginScrollView clamps to the content, so this holds
		// only while the content is at least 150 taller than the view.
		Do("drag 100");
		Assert.True(Shows("scroll 0, 150"));
		// Going back asks for menu music again, which must not restart. Split giving 2 pieces
		// means one printed start.
		Do("click BACK");
		Assert.Equal(GameState.StartMenu, GameManager.gameState);
		// The menu music that was playing goes on.
		Assert.Equal(2, output.ToString().Split("music: menu music").Length);
	}
	
	[Fact]
	public void CreditsScrollWithTheDragAndGoBackToTheGameMenu()
	{
		Do("click START GAME", "click GOOO!!!", "menu", "click CREDITS");
		Assert.Contains(Engine.screen, element => element.StartsWith("DEVELOPMENT\n"));
		// Unlike the tutorial, the credits scroll by the drag itself: 100 gives 100.
		Do("drag 100");
		Assert.True(Shows("scroll 0, 100"));
		Do("click BACK");
		// BACK returns to the game menu that the credits were opened from.
		Assert.Equal(GameState.GameMenu, GameManager.gameState);
	}
	
	[Fact]
	public void UpgradeOpensTheStorePageAndExitQuits()
	{
		Do("click UPGRADE");
		// Application.OpenURL only prints the link, and the game keeps running until EXIT calls
		// Application.Quit.
		Assert.Contains("open market://details?id=", output.ToString());
		Assert.True(Engine.running);
		Do("click EXIT");
		Assert.False(Engine.running);
	}
	
	[Fact]
	public void LicenseScreenHidesTheBannerAndBuyNowOpensTheStorePageAndQuits()
	{
		// license calls GoToBadLicense directly, with no click.
		Do("license");
		Assert.True(Shows("Game is not licensed!", "[BUY NOW]", "[EXIT]"));
		Assert.False(GoogleMobileAdsPlugin.bannerShown);
		Do("click BUY NOW");
		Assert.Contains("open market://details?id=", output.ToString());
		// Quit clears Engine.running, so Command runs no further frame.
		Assert.False(Engine.running);
	}
}
