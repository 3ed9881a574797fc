/*
 * Pushes any body touching this collider along its own axes at 5 units per second: along z while
 * forward input is nonzero, otherwise along positive x when turn is positive and negative x in
 * every other case.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;

public class StairsScript : MonoBehaviour
{
    void OnCollisionStay(Collision other)
    {
        if(ThirdPersonUserControl.forward != 0){
            if(ThirdPersonUserControl.forward > 0)
                other.gameObject.transform.Translate(0, 0, Time.deltaTime * 5);
            else
                other.gameObject.transform.Translate(0, 0, Time.deltaTime * 5);
        }else if(ThirdPersonUserControl.turn > 0){
            other.gameObject.transform.Translate(Time.deltaTime * 5, 0, 0);
        }else{
            other.gameObject.transform.Translate(Time.deltaTime * -5, 0, 0);
        }
    }
}
