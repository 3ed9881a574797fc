/*
 * Every frame this object copies the player's position and rotation, while Start resets the shared
 * static offsets.
 */
using UnityEngine;

public class CameraFollowScript : MonoBehaviour 
{
	public Transform playerTransform;

	public static float offsetX;
	public static float offsetZ;
	public static float positionY;
	
	void Start () 
	{
		offsetX = 0;
		offsetZ = 2;
	}
	
	void Update () 
	{
		transform.position = playerTransform.position;
		transform.rotation = playerTransform.rotation;
	}
}
