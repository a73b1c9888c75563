/*
 * Drives the game through Player.Frame and checks each frame's report line and everything written
 * to the console. The constructor clears the static object list and prefs, redirects the console,
 * then reloads, so each test starts from a fresh Load.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
	StringWriter output = new StringWriter();

	public GameTests()
	{
		// Statics outlive each test instance, so the object list and prefs must be emptied before
		// Load rebuilds them.
		GameObject.all.Clear();
		PlayerPrefs.values.Clear();
		Application.loadedLevelName = "Menu";
		// Captures every print, Debug.Log and stub message for the Contains checks.
		Console.SetOut(output);
		Player.Load();
	}

	static string Click(string button) => Player.Frame("Canvas ButtonClick " + button);

	[Fact]
	public void TabFillsTheListedImagesAndEmptiesItsOwnUnlessNotMe()
	{
		ButtonEvents tab = GameObject.Find("Tab").GetComponent<ButtonEvents>();
		tab.onObjects[1].GetComponent<Image>().fillAmount = 0;
		// Page 1 was emptied, and a click fills both pages and empties the tab's own image, which
		// is the last value.
		Assert.Contains("tabs=1,1,0", Player.Frame("Tab Click"));
		Assert.Contains("PlayOneShot button", output.ToString());
		tab.notMe = true;
		tab.GetComponent<Image>().fillAmount = 0.5f;
		Assert.Contains("tabs=1,1,0.5", Player.Frame("Tab Click"));
	}

	[Fact]
	public void SwipesUnlockTheNextSpinner()
	{
		PlayerPrefs.SetInt("unLockedFidjets", -1);
		Player.Send("Start");
		// Start raises a stored -1 to 0. After that, 1000 total swipes unlock nothing, while 1001
		// unlock spinner 4 and reset the swipe total to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("unLockedFidjets"));
		Player.Frame("pref unLockedFidjets 3");
		Assert.Contains("unLockedFidjets=3", Player.Frame("pref totalSwipes 1000"));
		Assert.EndsWith("unLockedFidjets=4,totalSwipes=0", Player.Frame("pref totalSwipes 1001"));
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes()
	{
		Assert.Contains("volume=0 sound=sOff", Click("Sound"));
		AudioListener.volume = 0.5f;
		// The second press restores full volume 1 even after the volume was moved to 0.5.
		Assert.Contains("volume=1 sound=sOn", Click("Sound"));
	}

	[Fact]
	public void OnlyUnlockedSpinnersCanBeChosen()
	{
		Player.Frame("pref unLockedFidjets 2");
		// Spinner 3 is beyond the 2 unlocked, so the prefs stay as they were. Spinner 1 then saves
		// mySpinnerNumber and present and shows both marks.
		Assert.EndsWith("unLockedFidjets=2", Player.Frame("Canvas Settexure 3"));
		Assert.Matches("marks=True,True .*mySpinnerNumber=1,present=1$", Player.Frame("Canvas Settexure 1"));
		Assert.Contains("marks=False,False", Player.Frame("Canvas Settexure 2"));
	}

	[Fact]
	public void ButtonsLoadTheirLevels()
	{
		Assert.StartsWith("level=FidgetSelection", Click("Play"));
		Assert.Contains("HideButtons", output.ToString());
		Assert.StartsWith("level=Store", Click("Store"));
		Assert.StartsWith("level=FidgetSelection", Click("Back"));
		FidgetSelectionNeon.ChangeValue = 3;
		Assert.StartsWith("level=InGame", Click("Continue"));
		Assert.Equal(3, PlayerPrefs.GetInt("mySpinnerNumber"));
		Assert.Equal(4, SwipeScriptNeon.numberofSwipes);
		Assert.StartsWith("level=Menu", Click("Home"));
	}

	[Fact]
	public void BackKeyLeavesEachScreen()
	{
		Assert.Contains("quitPanel=1", Player.Frame("key Escape"));
		Assert.Contains("quitPanel=0", Player.Frame("key Escape"));
		Application.loadedLevelName = "FidgetSelection";
		Assert.StartsWith("level=Menu", Player.Frame("key Escape"));
		CanVasEvent.toStore = "Menu";
		Application.loadedLevelName = "Store";
		Assert.StartsWith("level=Menu", Player.Frame("key Escape"));
		Application.loadedLevelName = "InGame";
		SwipeScriptNeon.numberofSwipes = 1;
		// In game, Escape stays put with one swipe counted and returns to Menu at zero.
		Assert.StartsWith("level=InGame", Player.Frame("key Escape"));
		SwipeScriptNeon.numberofSwipes = 0;
		Assert.StartsWith("level=Menu", Player.Frame("key Escape"));
	}

	[Fact]
	public void QuitPanelHidesAndQuitQuits()
	{
		Player.Frame("key Escape");
		Assert.Contains("quitPanel=0", Click("hideQuite"));
		Click("Quit");
		Assert.Contains("Application.Quit", output.ToString());
	}

	[Fact]
	public void OnlyAFinishedVideoAddsCoins()
	{
		Assert.EndsWith("totalCoins=500", Click("VideoAd"));
		Assert.Contains("coins added", output.ToString());
		Advertisement.result = ShowResult.Skipped;
		Click("VideoAd");
		Advertisement.ready = false;
		// A skipped video adds nothing, and with no ad ready the total holds and a getting-ready
		// message prints.
		Assert.EndsWith("totalCoins=500", Click("VideoAd"));
		Assert.Contains("getting ready", output.ToString());
	}

	/// <summary>
	/// Each button leaves its service's request in the output, and the billing stub always answers
	/// unpaid.
	/// </summary>
	[Theory]
	[InlineData("Noads", "whirlapp.noads unpaid")]
	[InlineData("UnlockAll", "whirlapp.unlockall unpaid")]
	[InlineData("Share", "ShareLevelCompleteNormal")]
	[InlineData("Rate", "market://details?id=com.example.whirlapp")]
	[InlineData("Mg", "market://search?q=pub:")]
	public void ButtonsAskTheirServices(string button, string asked)
	{
		Click(button);
		Assert.Contains(asked, output.ToString());
	}

	[Fact]
	public void ResultsAddCoinsAndRaiseTheBest()
	{
		Player.Frame("pref BestSpins 30");
		Player.Frame("pref Xp 4");
		Player.Frame("pref totalCoins 11945");
		SwipeScriptNeon.count = 25;
		// Worked numbers: 25 spins at Xp 4 add 100, taking 11945 to 12045, which shows as 12.04K.
		// The best stays 30 because 25 is lower.
		Assert.Contains("retry=25|30|25      4|25 X |12.04K prefs=unLockedFidjets=0,BestSpins=30,Xp=4,totalCoins=12045", Player.Frame("Retry OnEnable"));
		Assert.Matches("PlayOneShot retry\nrunActions LevelComplete", output.ToString());
		SwipeScriptNeon.count = 31;
		Player.Frame("pref totalCoins 1000");
		Player.Frame("pref Xp 0");
		// With Xp 0 no coins are added, 1000 shows in full, and 31 spins raise the best from 30.
		Assert.Contains("retry=31|31|31      0|31 X |1000", Player.Frame("Retry OnEnable"));
	}
}
