/*
 * Moves this object 0.3 units toward negative Z on each physics step, with no check on where it
 * ends up.
 */
using UnityEngine;

public class FastTrafficScript : MonoBehaviour 
{
	void Start () 
	{
		
	}

	void FixedUpdate () 
	{
		transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z - 0.3f);
	}
}
