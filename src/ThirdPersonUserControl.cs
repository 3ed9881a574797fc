/*
 * A component with two static ints, forward and turn, shared by all instances and both starting at
 * 0.
 */
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
	public class ThirdPersonUserControl : MonoBehaviour
	{
		public static int forward;
		public static int turn;
	}
}
