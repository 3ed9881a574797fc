/*
 * Sends collision and trigger messages straight to scene objects after Load, then checks
 * positions, active flags and statics. Each message is sent once, so every expected movement is a
 * single frame's step.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

public class TriggerTests : GameTest
{
	[Fact]
	public void ResetPositionPlacesTheObjectAtItsX()
	{
		Load();
		Find("ResetPosition").transform.position = new Vector3(5f, 3f, 9f);

		// Starting from (5, 3, 9), the coin ends at (5, 0, 2).
		Find("ResetPosition").SendMessage("OnTriggerEnter", Script<Collider>("Coin"));

		Assert.Equal(new Vector3(5f, 0f, 2f), Find("Coin").transform.position);
	}

	[Fact]
	public void StairsPushByTheRunnersDirection()
	{
		Load();
		Transform player = Find("Player").transform;
		ThirdPersonUserControl.forward = 1;
		Find("Stairs").SendMessage("OnCollisionStay", new Collision(player.gameObject));
		// With forward at 1, one call moves the player 5 × Frame along z, a speed of 5 units a
		// second.
		Assert.Equal(new Vector3(0f, 0f, 5f * Frame), player.position);

		ThirdPersonUserControl.forward = 0;
		ThirdPersonUserControl.turn = 1;
		Find("Stairs").SendMessage("OnCollisionStay", new Collision(player.gameObject));
		// With turn at 1, the same call adds 5 × Frame along x as well.
		Assert.Equal(new Vector3(5f * Frame, 0f, 5f * Frame), player.position);

		ThirdPersonUserControl.turn = -1;
		player.Rotate(0f, 90f, 0f);
		Find("Stairs").SendMessage("OnCollisionStay", new Collision(player.gameObject));
		// After a 90° turn about y with turn at -1, the push lands on z again, giving 10 × Frame
		// in total; the 4-digit precision absorbs rounding from the rotation.
		Assert.Equal(10f * Frame, player.position.z, 4);
	}

	[Fact]
	public void TheMagnetPullsCoinsOnly()
	{
		Load();
		Find("Coin").transform.position = new Vector3(0f, 0f, 10f);
		Find("Traffic").transform.position = new Vector3(0f, 0f, 10f);

		Find("Magnet").SendMessage("OnTriggerStay", Script<Collider>("Coin"));
		Find("Magnet").SendMessage("OnTriggerStay", Script<Collider>("Traffic"));

		// One call moves the coin from z 10 toward the magnet by 15 × Frame, which is 0.25, while
		// the traffic object stays at 10.
		Assert.Equal(10f - 15f * Frame, Find("Coin").transform.position.z, 4);
		Assert.Equal(10f, Find("Traffic").transform.position.z);
	}

	[Fact]
	public void HeavenRestoresTheRunOnEnterAndSendsTheRunnerBackOnExit()
	{
		Load();
		PlayerScript.missilePower = true;
		HeavenScript.forward = -1;
		HeavenScript.turn = 1;
		HeavenScript.x = 4f;
		Find("MainLight").SetActive(false);
		// A coin entering must not switch the light back on; only the player's entry in the next
		// step does.
		Find("Heaven").SendMessage("OnTriggerEnter", Script<Collider>("Coin"));
		Assert.False(Shown("MainLight"));

		Find("Heaven").SendMessage("OnTriggerEnter", Script<Collider>("Player"));
		Assert.True(Shown("MainLight"));
		Assert.False(Shown("PointLight") || PlayerScript.missilePower);
		// The runner's controls take HeavenScript's forward and turn on entry.
		Assert.Equal(-1, ThirdPersonUserControl.forward);
		Assert.Equal(1, ThirdPersonUserControl.turn);

		Find("Heaven").SendMessage("OnTriggerExit", Script<Collider>("Player"));
		// On exit the player is placed at (HeavenScript.x, 0, 0), which is (4, 0, 0) here.
		Assert.Equal(new Vector3(4f, 0f, 0f), Find("Player").transform.position);
		Assert.False(Shown("Sky"));
	}
}
