/*
 * Holds this run's mission counters and two power flags as statics that other scripts read and
 * reset, plus parameterless methods that set the starting traffic speed, show the dino object and
 * switch the missile power off.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;

public class PlayerScript : MonoBehaviour 
{
	public GameObject dino;

	public static bool permanetX;
	public static bool missilePower;

	// This run's counters, read by UIScript.CheckMission.
	public static int coinCount, totalPowerCount, jumpCount, tessaractCount, xCount, manualMilk, videoCount;
	public static int barrierJumpCount, magnetCount, saveMeManual, hurdelHitCount, missileCount, freindHSBeatCount;
	public static int headStartCount, coneJumpCount, coinCountMagnet, changeCharacterCount, milkPowerCount, doubleJumpCount, truckSmashCount;

	void SetupIntialSpeed()
	{
		// The speed TrafficScript starts with.
		ThirdPersonCharacter.trafficSpeed = 0.15f;
	}

	void InitialDinoShow()
	{
		dino.SetActive(true);
	}

	void DisableMissilePower()
	{
		missilePower = false;
	}
}
