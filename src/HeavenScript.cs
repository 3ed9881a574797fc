/*
 * A trigger zone: when the player enters, it switches on the main light, switches off the point
 * light, disables the missile power and passes its static forward and turn values to the player
 * controller. When the player leaves, it moves the player to the static x, y, z point and
 * deactivates its parent.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;

public class HeavenScript : MonoBehaviour 
{
	public static float x;
	public static float y;
	public static float z;
	
	public static int forward;
	public static int turn;

	public GameObject mainLight;
	public GameObject pointLight;
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			mainLight.SetActive(true);
			pointLight.SetActive(false);

			other.gameObject.SendMessage("DisableMissilePower");

			ThirdPersonUserControl.forward = forward;
			ThirdPersonUserControl.turn = turn;
		}
	}

	public void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
			other.transform.position = new Vector3(x,y,z);
			this.gameObject.transform.parent.gameObject.SetActive(false);
		}
	}
}
