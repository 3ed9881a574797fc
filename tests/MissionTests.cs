/*
 * Drives UIScript.CheckMission through PlayerScript's static run counters and checks what it
 * leaves behind: GameControl's level and objective state, the tick and label objects on show, and
 * whether progress was saved. Each test starts from Load and sets the counters and level directly
 * before each check.
 */
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	[Fact]
	public void LevelOneCoinsCarryAcrossRunsAndTheLevelRisesWhenAllThreeAreDone()
	{
		Load();
		PlayerScript.coinCount = 300;
		UIScript.CheckMission();
		// 300 coins leave 200 of the level one coin target, and the next run's 250 covers the
		// rest, so the remainder carries over between checks.
		Assert.Equal(200f, GameControl.remainingObjective1);
		Assert.False(Shown("Tick1"));
		Assert.True(Saved());

		PlayerScript.coinCount = 250;
		UIScript.CheckMission();
		Assert.True(GameControl.completedObjective1);
		Assert.True(Shown("Tick1") && Shown("Tick4"));
		Assert.False(Shown("Tick2"));
		// One finished objective leaves the level at 1; it rises only after the score and power
		// counters complete the other two.
		Assert.Equal(1, GameControl.level);

		UIScript.playerScore = 1000;
		PlayerScript.totalPowerCount = 2;
		UIScript.CheckMission();
		Assert.Equal(2, GameControl.level);
		Assert.Equal(20f, GameControl.remainingObjective2);
		Assert.Equal(2f, GameControl.remainingObjective3);
		Assert.Equal("Collect 500 coins.", Label("Mission4"));
		Assert.Equal("Level : 2", Label("Level1"));
		Assert.Equal("Level : 2", Label("Level2"));
	}

	[Fact]
	public void PassingALevelClearsItsFlagsAndSetsTheNextTargets()
	{
		Load();
		GameControl.level = 2;
		PlayerScript.coinCount = 200;
		PlayerScript.jumpCount = 20;
		PlayerScript.tessaractCount = 2;
		UIScript.CheckMission();
		Assert.Equal(3, GameControl.level);
		Assert.False(GameControl.completedObjective2 || Shown("Tick2"));
		Assert.Equal(5f, GameControl.remainingObjective2);

		PlayerScript.jumpCount = 0;
		PlayerScript.manualMilk = 5;
		UIScript.CheckMission();
		Assert.Equal("Use 5 manual milk", Label("Mission2"));
		Assert.True(GameControl.completedObjective2);
		Assert.False(GameControl.completedObjective1 || GameControl.completedObjective3);
		Assert.Equal(3, GameControl.level);

		GameControl.level = 10;
		GameControl.remainingObjective3 = 2;
		PlayerScript.doubleJumpCount = 2;
		// At level ten, doubleJumpCount alone does not complete objective three; setting
		// truckSmashCount as well does.
		UIScript.CheckMission();
		Assert.False(GameControl.completedObjective3);
		PlayerScript.truckSmashCount = 2;
		UIScript.CheckMission();
		Assert.True(GameControl.completedObjective3);
	}

	[Fact]
	public void LevelElevenChecksNothingAndStillSaves()
	{
		Load();
		GameControl.level = 11;
		PlayerScript.coinCount = 5000;
		UIScript.playerScore = 50000;

		UIScript.CheckMission();

		Assert.Equal(11, GameControl.level);
		// At level eleven nothing is checked, so remainingObjective1 stays at 500 despite 5000
		// coins, and the level does not rise.
		Assert.Equal(500f, GameControl.remainingObjective1);
		Assert.Equal("Wait for next Adventurous Update", Label("Mission4"));
		Assert.Equal("", Label("Mission5"));
		Assert.True(Saved());
	}
}
