/*
 * Checks the main menu and the run's score and power labels. Each test builds the scene with Load,
 * drives it with SendMessage calls, key presses and single frames, then reads labels, active flags
 * and game statics. Values set before Load, such as store balances or power flags, are what the
 * scene sees on its first frame, because GameTest has already reset the statics and the save
 * folder.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartShowsTheSavedHighScoreAndEscapeQuitsAndSaves()
	{
		// Saving 4200 and then zeroing the static means the "4200" label can only come from the
		// file read when the scene loads.
		GameControl.highScore = 4200f;
		GameControl.Save();
		GameControl.highScore = 0f;
		Load();
		Assert.Equal("4200", Label("HighScore"));
		// Changed after the scene is built, so reading 5000 back after Escape shows that quitting
		// wrote a new save.
		GameControl.highScore = 5000f;

		Frames.Press(KeyCode.Escape);
		Frames.Run(Frame);

		Assert.True(Application.isQuitting);
		GameControl.highScore = 0f;
		GameControl.Load();
		Assert.Equal(5000f, GameControl.highScore);
	}

	[Fact]
	public void StartGameBeginsTheRun()
	{
		// Set before Load so the first frame already sees three magnets and the X power, which the
		// "3" and "1X" labels check.
		StoreInventory.GiveItem("magnet_power", 3);
		PlayerScript.permanetX = true;
		Load();

		Find("MainMenu").SendMessage("StartGame");

		Assert.False(Shown("MenuCanvas") || Shown("MainMenu") || Shown("BoxCollider"));
		Assert.True(Shown("UICanvas") && Shown("Dino") && Shown("X Power"));
		Assert.Null(Find("House"));
		Assert.True(Script<ThirdPersonUserControl>("Player").enabled);
		Assert.Equal(1, UIScript.addValue);
		Assert.Equal(1f, Script<AudioSource>("ThemeSound").volume);
		Assert.Single(Frames.Objects, gameObject => gameObject.name.StartsWith("Obstacles") && gameObject.name.EndsWith("(Clone)"));
		Assert.Equal(SpawnScript.Scene.Desert, SpawnScript.scene);
		Assert.Equal(0.15f, ThirdPersonCharacter.trafficSpeed);
		Assert.Equal("3", Label("MagnetCount"));
		Assert.Equal("1X", Label("XText"));
		// At 60 frames a second, Run(2.9f) runs 174 frames and Run(0.2f) 12 more, so the footpath
		// must disappear between 2.9 and 3.1 seconds.
		Run(2.9f);
		Assert.NotNull(Find("Footpath"));
		Run(0.2f);
		Assert.Null(Find("Footpath"));
		Assert.True(Shown("BoxCollider"));
	}

	[Fact]
	public void PlayOnStartStartsTheRunOnTheNextFrameOnce()
	{
		Load();
		// Set after the first frame, so exactly one more frame must use the flag, clear it and
		// spawn a single obstacle set.
		MainMenuScript.playOnStart = true;

		Frames.Run(Frame);

		Assert.False(MainMenuScript.playOnStart);
		Assert.True(Shown("UICanvas"));
		Assert.False(Shown("X Power"));
		Assert.Single(Frames.Objects, gameObject => gameObject.name.StartsWith("Obstacles") && gameObject.name.EndsWith("(Clone)"));
	}

	[Fact]
	public void TheScoreGrowsByAddValueEachFrameAndSetXPowerChangesTheRate()
	{
		Load();
		Find("MainMenu").SendMessage("StartGame");
		Frames.Run(Frame);
		Assert.Equal("1", Label("Score"));

		// After one frame at addValue 1 the score is 1; with rate 2, one more frame gives 1 + 2 =
		// 3.
		Find("MainCamera").SendMessage("SetXPower", 2);
		Frames.Run(Frame);

		Assert.Equal("3", Label("Score"));
	}

	[Fact]
	public void PowerCountsShowFreePlusOwnedCappedAt99()
	{
		Load();
		// Free plus owned: magnets 40 + 70 = 110 gives "99+", milk 60 + 39 = 99 gives "99", and
		// missiles 100 alone gives "99+".
		UIScript.freeMagnet = 40;
		UIScript.magnetCount = 70;
		UIScript.freeMilk = 60;
		UIScript.milkCount = 39;
		UIScript.missileCount = 100;

		Find("MainCamera").SendMessage("SetupPowerCountUI");

		Assert.Equal(new[] { "99+", "99", "99+", "0" }, new[] { "MagnetCount", "MilkCount", "MissileCount", "XCount" }.Select(Label));
	}
}
