using UnityEngine;

/// <summary>
/// Has no behaviour yet. Both Unity callbacks are empty.
/// </summary>
public class PauseScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
