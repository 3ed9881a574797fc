/*
 * A component with one static float, trafficSpeed, shared by all instances and starting at 0.
 */
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
	public class ThirdPersonCharacter : MonoBehaviour
	{
		public static float trafficSpeed;
	}
}
