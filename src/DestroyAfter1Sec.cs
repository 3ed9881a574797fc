/*
 * Removes its own game object one second after it starts, through a delayed call by name.
 */
using UnityEngine;

public class DestroyAfter1Sec : MonoBehaviour 
{
	void Start () 
	{
		Invoke("DestroyThis", 1f);
	}

	void DestroyThis()
	{
		Destroy(this.gameObject);
	}
}
