/*
 * Moves any object entering this trigger to y 0 and z 2, keeping this object's x.
 */
using UnityEngine;

public class ResetPositionScript : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        other.gameObject.transform.position = new Vector3(transform.position.x, 0, 2f);
    }
}
