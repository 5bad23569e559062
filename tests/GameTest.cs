using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example's scene as a new player would, with the saved data in a folder of the test's
// own and the console output kept for the test to read.
public abstract class GameTest : IDisposable
{
	protected StringWriter output = new StringWriter();
	string dataPath = Directory.CreateTempSubdirectory().FullName;
	
	protected GameTest()
	{
		Console.SetOut(output);
		Application.persistentDataPath = dataPath;
		Restart();
	}
	
	// Starts the example again, with the static state of a new process.
	protected void Restart()
	{
		typeof(GameManager).GetField("firstRun", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		GameManager.playerScore = 0;
		MyCompass.ReInitCompass();
		Program.Start();
	}
	
	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Command(command);
		}
	}
	
	protected static bool Shows(params string[] elements)
	{
		return Array.TrueForAll(elements, Engine.screen.Contains);
	}
	
	public void Dispose()
	{
		Directory.Delete(dataPath, true);
	}
}
