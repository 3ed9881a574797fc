using UnityEngine;

public class TrafficScript : MonoBehaviour {

    // Shared by every vehicle. Traffic heads toward -z until Spawn sets a direction; the speed is
    // per physics step and is not scaled by time.
    public static float speedX = 0;
    public static float speedZ = -0.15f;
    
	void FixedUpdate () 
	{
		transform.Translate(speedX, 0, speedZ);
	}
}
