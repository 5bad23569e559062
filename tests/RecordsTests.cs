/*
 * Xunit tests run scripted steps through the game and check GameManager.gameState, shown text and
 * the Records table. They cover saving a record under a typed name across a restart, skipping the
 * name dialog when a full table rejects the score, leaving records back to the game menu, and
 * placing ties.
 */
using Xunit;

public class RecordsTests : GameTest
{
	[Fact]
	public void NewRecordIsSavedUnderTheTypedNameAndKeptAfterARestart()
	{
		Do("click START GAME", "click GOOO!!!", "score 1234.6", "gameover");
		Assert.True(Shows("NEW RECORD", "Enter your name"));
		Do("click OK");
		Assert.Equal(GameState.NewRecordDialog, GameManager.gameState);
		Do("type Alexander the Great", "click OK");
		// A score of 1234.6 is expected to show as 1235, and only the start of the typed name is
		// expected.
		Assert.True(Shows("RECORDS", "1. Alexander th", "1235"));
		Do("click BACK");
		Assert.Equal(GameState.StartMenu, GameManager.gameState);
		
		// With memory cleared, the records shown after Restart must come from the saved data.
		Records.items.Clear();
		Restart();
		Do("click RECORDS");
		Assert.True(Shows("1. Alexander th", "1235"));
	}
	
	[Fact]
	public void ScoreOutsideAFullTableGoesToTheStartMenu()
	{
		for (int i = 0; i < 10; i++)
		{
			// This fills all ten slots with 5000 down to 4991, so 100 ranks below every entry.
			Records.SetRecord(i, "Ace", 5000 - i);
		}
		Records.SaveRecords();
		Do("click START GAME", "click GOOO!!!", "score 100", "gameover");
		Assert.Equal(GameState.StartMenu, GameManager.gameState);
	}
	
	[Fact]
	public void RecordsFromTheGameMenuGoBackToIt()
	{
		Do("click START GAME", "click GOOO!!!", "menu", "click RECORDS", "click BACK");
		Assert.Equal(GameState.GameMenu, GameManager.gameState);
	}
	
	[Fact]
	public void AScoreEntersAfterEqualScoresAndTheTableKeepsTheBestTen()
	{
		Records.SetRecord(Records.IsNewRecord(100), "first", 100);
		Records.SetRecord(Records.IsNewRecord(100), "second", 100);
		// An equal score goes after the earlier one, so "second" lands at index 1.
		Assert.Equal("second", Records.items[1].userName);
		for (int i = 0; i < 9; i++)
		{
			Records.SetRecord(Records.IsNewRecord(200), "best", 200);
		}
		Assert.Equal(10, Records.items.Count);
		// Nine 200s move both 100s down: "first" ends at index 9 and "second" falls out. Another
		// 100 would go after the equal one at index 10, so IsNewRecord gives -1.
		Assert.Equal("first", Records.items[9].userName);
		Assert.Equal(-1, Records.IsNewRecord(100));
	}
}
