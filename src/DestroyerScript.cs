/*
 * Destroys objects that leave its trigger, taking the whole parent when there is one, and pauses
 * the editor when the player collides with it.
 */
using UnityEngine;

public class DestroyerScript : MonoBehaviour 
{
	void OnTriggerExit(Collider other) 
	{
		if(other.gameObject.transform.parent)
		{
			Destroy(other.gameObject.transform.parent.gameObject);
		}
		else
		{
			Destroy(other.gameObject);
		}
	}

	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "Player")
		{
			Debug.Break();
		}
	}
}
