/*
 * Tests the road by sending messages to the scene's Spawner and Destroyer and running frames. They
 * check where the spawner and road pieces end up, which obstacle and power clones exist, how
 * traffic speed follows the run direction, the timed scene cycle and the camera's pose. Clones are
 * counted by name, because Instantiate names each copy after its source with "(Clone)" appended.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

public class RoadTests : GameTest
{
	static int Clones(string prefix)
	{
		return Frames.Objects.Count(gameObject => gameObject.name.StartsWith(prefix) && gameObject.name.EndsWith("(Clone)"));
	}

	static int Powers()
	{
		// Adds up the clones of all five power kinds, so a test need not know which kind a spawn
		// chose.
		return new[] { "MagnetPower", "MissilePower", "MilkPower", "XPower", "TesseractPower" }.Sum(Clones);
	}

	[Fact]
	public void SpawnMovesTheSpawnerAndSendsTrafficAgainstTheRun()
	{
		Load();
		SpawnScript.scene = SpawnScript.Scene.Desert;
		ThirdPersonCharacter.trafficSpeed = 0.15f;
		GameObject spawner = Find("Spawner");

		spawner.SendMessage("Spawn", new[] { 1, 0 });
		new GameObject("Truck").AddComponent<TrafficScript>();
		Frames.Run(Frame);
		Assert.Equal(new Vector3(45f, 0f, 45f), spawner.transform.position);
		// Traffic runs against the spawn direction: {1, 0} at trafficSpeed 0.15 gives speedX
		// -0.15, and the later {0, -1} gives speedZ +0.15.
		Assert.Equal(-0.15f, TrafficScript.speedX);
		Assert.Equal(0f, TrafficScript.speedZ);
		Assert.True(Shown("Desert1"));
		Assert.Equal(new Vector3(0f, 0f, 45f), Find("Desert1").transform.position);
		Assert.Equal(1, Powers());
		Assert.Equal(1, Clones("Obstacles"));

		spawner.SendMessage("Spawn", new[] { 0, -1 });
		Assert.Equal(new Vector3(45f, 0f, 0f), spawner.transform.position);
		Assert.Equal(0f, TrafficScript.speedX);
		Assert.Equal(0.15f, TrafficScript.speedZ);
		Assert.True(Shown("Desert0"));
		Assert.Equal(1, Powers());
		Assert.Equal(2, Clones("Obstacles"));
	}

	[Fact]
	public void ChangeHidesTheOldPieceAndDestroysTheOldObstaclesAndPower()
	{
		Load();
		SpawnScript.scene = SpawnScript.Scene.Water;
		GameObject spawner = Find("Spawner");
		spawner.SendMessage("Spawn", new[] { 0, 1 });
		spawner.SendMessage("Spawn", new[] { 0, 1 });

		spawner.SendMessage("Change");
		// Change leaves no power clone and one obstacles clone, and the first piece is hidden only
		// by the second Change.
		Assert.Equal(0, Powers());
		Assert.Equal(1, Clones("Obstacles"));
		Assert.True(Shown("Water0") && Shown("Water1"));
		spawner.SendMessage("Change");
		Assert.False(Shown("Water0"));
	}

	[Fact]
	public void SaveMePreSpawnRemovesOnlyTheCurrentObstacles()
	{
		Load();
		GameObject spawner = Find("Spawner");
		spawner.SendMessage("InitialPreSpawn");
		spawner.SendMessage("Spawn", new[] { 1, 0 });

		spawner.SendMessage("SaveMePreSpawn");

		Assert.Equal(1, Clones("Obstacles"));
		// The obstacles that remain sit at the origin, and the set added by the later Spawn is the
		// one removed.
		Assert.Equal(new Vector3(0f, 0f, 0f), Frames.Objects.First(gameObject => gameObject.name.StartsWith("Obstacles") && gameObject.name.EndsWith("(Clone)")).transform.position);
	}

	[Fact]
	public void ChangeSceneCyclesAndSchedulesItselfAfterSixtySeconds()
	{
		Load();
		Find("Spawner").SendMessage("ChangeScene");
		Assert.Equal(SpawnScript.Scene.Desert, SpawnScript.scene);

		// At 59.9 s after the first call the scene is unchanged, and 0.2 s more crosses the 60 s
		// mark; each further 60 s moves it one scene on.
		Frames.Run(59.9f);
		Assert.Equal(SpawnScript.Scene.Desert, SpawnScript.scene);
		Frames.Run(0.2f);
		Assert.Equal(SpawnScript.Scene.Water, SpawnScript.scene);
		Frames.Run(60f);
		Assert.Equal(SpawnScript.Scene.City, SpawnScript.scene);
	}

	[Fact]
	public void TrafficMovesOnEachPhysicsStep()
	{
		new GameObject("Traffic").AddComponent<TrafficScript>();
		new GameObject("FastTraffic").AddComponent<FastTrafficScript>();

		// No Load here: both scripts sit on bare objects, and fast traffic is expected to go twice
		// as far in the same 0.1 s, compared to four decimal places.
		Frames.Run(0.1f);

		Assert.Equal(-0.75f, Find("Traffic").transform.position.z, 4);
		Assert.Equal(-1.5f, Find("FastTraffic").transform.position.z, 4);
	}

	[Fact]
	public void TheCameraTakesTheRunnersPose()
	{
		Load();
		Find("Player").transform.position = new Vector3(3f, 1f, 7f);
		Find("Player").transform.Rotate(0f, 90f, 0f);

		Frames.Run(Frame);

		Assert.Equal(new Vector3(3f, 1f, 7f), Find("MainCamera").transform.position);
		Assert.Equal(Find("Player").transform.rotation, Find("MainCamera").transform.rotation);
	}

	[Fact]
	public void TheDestroyerTakesAPiecesParentOrTheObjectItself()
	{
		Load();
		Find("Spawner").SendMessage("InitialPreSpawn");
		GameObject hurdle = Frames.Objects.Last(gameObject => gameObject.name == "Hurdle");

		Find("Destroyer").SendMessage("OnTriggerExit", hurdle.GetComponent<Collider>());
		Find("Destroyer").SendMessage("OnTriggerExit", Script<Collider>("Coin"));

		// The hurdle's exit destroys its parent obstacles clone and the coin's exit destroys the
		// coin itself, while Obstacles0 stays.
		Assert.Equal(0, Clones("Obstacles"));
		Assert.Null(Find("Coin"));
		Assert.NotNull(Find("Obstacles0"));
	}

	[Fact]
	public void AnExplosionGoesAfterOneSecond()
	{
		Load();
		// After 0.95 s the explosion is still there, and by 1.05 s it is gone.
		Run(0.95f);
		Assert.NotNull(Find("Explosion"));
		Run(0.1f);
		Assert.Null(Find("Explosion"));
	}
}
