using UnityEngine;

public class TrafficScript : MonoBehaviour {

    public static float speedX;
    public static float speedZ;

	void Start () 
	{
        // Traffic heads toward -z until Spawn sets a direction; the speed is per physics step and
        // is not scaled by time.
        speedX = 0;
        speedZ = -0.15f;
	}
    
	void FixedUpdate () 
	{
		transform.Translate(speedX, 0, speedZ);
	}
}
