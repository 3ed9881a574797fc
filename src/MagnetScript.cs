/*
 * Pulls objects tagged Coin inside its trigger toward the player at up to 15 units per second,
 * scaled by frame time.
 */
using UnityEngine;
using Soomla.Store;

public class MagnetScript : MonoBehaviour 
{
	public Transform playerTransform;
	public static float positionX = 0;
	public static float positionY;

	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Coin")
		{
			other.transform.position = Vector3.MoveTowards(other.transform.position, playerTransform.position, Time.deltaTime * 15);
		}
	}
}
