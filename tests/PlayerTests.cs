/*
 * Each fact feeds input lines to Player.Main for one scene and compares everything printed.
 * Several facts write PlayerPrefs.txt first to start from a saved state. Prefs and Time.timeScale
 * are static and file-backed and outlive a run, so the constructor resets them. Runs within one
 * fact share them, though.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each job played through example/Player.cs, as a player would; each line printed ends in \n.
public class PlayerTests
{
	const string menu = "Interstitial requested\nScreen MainMenu\n";
	const string selection = "Screen LevelSelection\nLevel1 enabled\n";

	public PlayerTests()
	{
		File.Delete("PlayerPrefs.txt");
		// A level scene sets timeScale to 0, and that value would carry into the next fact.
		Time.timeScale = 1;
	}

	static string Run(string scene, params string[] input)
	{
		var output = new StringWriter();
		// Once the last line is read, ReadLine returns null and Main returns.
		Console.SetIn(new StringReader(string.Join("\n", input)));
		Console.SetOut(output);
		Player.Main(new[] { scene });
		return output.ToString();
	}

	[Fact]
	public void MenuOpens()
	{
		Assert.Equal(menu, Run("Main"));
		// A saved audio=1 makes the menu start muted.
		File.WriteAllText("PlayerPrefs.txt", "audio=1");
		Assert.Equal(menu + "Audio paused\nVolume 0\nsoundOn hidden\n", Run("Main"));
	}

	[Fact]
	public void PlayOpensLevelSelection()
	{
		// A 2.5-second wait is too short for the load, while 2 then 1 (3 in all) is enough.
		Assert.Equal(menu + "loading shown\n", Run("Main", "Play", "wait 2.5"));
		Assert.Equal(menu + "loading shown\nInterstitial shown\nLoadLevel LevelSelection\nInterstitial requested\n" + selection,
			Run("Main", "Play", "wait 2", "wait 1"));
	}

	[Fact]
	public void SoundMutesOnceAndComesBack()
	{
		// The second SoundOn prints nothing more.
		Assert.Equal(menu + "Audio paused\nVolume 0\nsoundOn hidden\nAudio playing\nVolume 1\nsoundOn shown\n",
			Run("Main", "SoundOn", "SoundOn", "SoundOff"));
	}

	[Fact]
	public void LinksOpen()
	{
		Assert.Equal(menu + "OpenURL https://play.google.com/store/apps/developer?id=Example+Studio\n"
			+ "OpenURL https://www.facebook.com/examplestudio\nOpenURL https://play.google.com/store/apps/details?id=com.example.game\n",
			Run("Main", "MoreGames", "Fb", "RateUs"));
	}

	[Fact]
	public void QuitAsksFirst()
	{
		// QuitYes ends the run, so the last "Escape" is never read.
		Assert.Equal(menu + "quit shown\nquit hidden\nQuit\n", Run("Main", "Escape", "QuitNo", "QuitYes", "Escape"));
	}

	[Fact]
	public void LevelSelectionEnablesUnlockedLevels()
	{
		Assert.Equal(selection, Run("LevelSelection"));
		File.WriteAllText("PlayerPrefs.txt", "UnlockedLevel=3");
		// UnlockedLevel=3 also enables Level2 and Level3.
		Assert.Equal(selection + "Level2 enabled\nLevel3 enabled\n", Run("LevelSelection"));
	}

	[Fact]
	public void BackOpensMenu()
	{
		string back = selection + "loading shown\nLoadLevel Main\n" + menu;
		Assert.Equal(back, Run("LevelSelection", "Escape", "wait 1", "wait 1"));
		// The second Escape is a held key, not a new press, so the result matches the first run's.
		Assert.Equal(back, Run("LevelSelection", "Escape", "Escape", "wait 2"));
	}

	[Fact]
	public void PickingLevelLoadsItsScene()
	{
		string vehicles = selection + "loading shown\nLoadLevel VehicleSelection\n";
		Assert.Equal(vehicles, Run("LevelSelection", "LevelClick Level3", "wait 2"));
		Assert.Contains("loadLevel=Level3", File.ReadAllLines("PlayerPrefs.txt"));
		// Level11 is not one of the ten buttons, yet the output is the same. The prefs file
		// carries over from the Level3 run of this fact.
		Assert.Equal(vehicles, Run("LevelSelection", "LevelClick Level11", "wait 2"));
		Assert.Contains("CurentLevels=3", File.ReadAllLines("PlayerPrefs.txt"));
		// This level goes straight to its scene, and loading Level5 pauses time.
		Assert.Equal(selection + "loading shown\nLoadLevel Level5\nTime scale 0\n", Run("LevelSelection", "LevelClick Level5", "wait 2"));
	}

	[Fact]
	public void HelpPausesUntilSecondPanel()
	{
		Assert.Equal("Time scale 0\nhelpPanel1 hidden\nTime scale 1\nhelpPanel2 hidden\nhandle shown\n", Run("Level1", "Panel1", "Panel2"));
	}
}
