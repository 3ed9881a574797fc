// Stand-in only, for the host and the tests: the frame loop that the Unity player runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Frames
	{
		const float FixedDeltaTime = 0.02f;

		internal class Invocation
		{
			public MonoBehaviour target;
			public string methodName;
			public double time;

			public Invocation(MonoBehaviour target, string methodName, double time)
			{
				this.target = target;
				this.methodName = methodName;
				this.time = time;
			}
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static double now;
		static double fixedTime;
		static KeyCode pressed;
		internal static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		/// <summary>
		/// Every object in the scene, active or not, in the order they were made.
		/// </summary>
		public static IList<GameObject> Objects
		{
			get { return objects.AsReadOnly(); }
		}

		/// <summary>
		/// GetKeyDown answers true for that key during the next frame.
		/// </summary>
		public static void Press(KeyCode key)
		{
			pressed = key;
		}

		/// <summary>
		/// One frame: Awake on every behaviour of an active object not yet awake, then Start on
		/// enabled ones not yet started, then FixedUpdate in steps of FixedDeltaTime, then Update,
		/// then the Invokes that have fallen due.
		/// </summary>
		public static void Run(float seconds)
		{
			now += seconds;
			Time.deltaTime = seconds;
			Input.down = pressed;
			pressed = KeyCode.None;
			foreach (MonoBehaviour behaviour in Active(false))
			{
				if (awoken.Add(behaviour))
					Call(behaviour, "Awake");
			}
			foreach (MonoBehaviour behaviour in Active(true))
			{
				if (awoken.Contains(behaviour) && started.Add(behaviour))
					Call(behaviour, "Start");
			}
			while (fixedTime + FixedDeltaTime <= now)
			{
				fixedTime += FixedDeltaTime;
				foreach (MonoBehaviour behaviour in Active(true))
					Call(behaviour, "FixedUpdate");
			}
			foreach (MonoBehaviour behaviour in Active(true))
				Call(behaviour, "Update");
			Invocation due;
			while ((due = invokes.OrderBy(invocation => invocation.time).FirstOrDefault(invocation => invocation.time <= now)) != null)
			{
				invokes.Remove(due);
				if (!due.target.destroyed && Call(due.target, due.methodName) == null)
					Debug.LogError("Trying to Invoke method: " + due.target.GetType().Name + "." + due.methodName + " couldn't be called.");
			}
			Input.down = KeyCode.None;
		}

		/// <summary>
		/// Behaviours of active objects, checked again as each is reached, so one switched off or
		/// destroyed earlier in the frame gets no call.
		/// </summary>
		static IEnumerable<MonoBehaviour> Active(bool enabledOnly)
		{
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
				{
					if (!behaviour.destroyed && gameObject.activeInHierarchy && (behaviour.enabled || !enabledOnly))
						yield return behaviour;
				}
			}
		}

		internal static MethodInfo Method(object target, string methodName)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == methodName);
				if (method != null)
					return method;
			}
			return null;
		}

		/// <summary>
		/// Calls a callback with no arguments when the target has it; returns the method, or null.
		/// </summary>
		internal static MethodInfo Call(object target, string methodName)
		{
			MethodInfo method = Method(target, methodName);
			if (method != null)
				Call(target, method, new object[0]);
			return method;
		}

		/// <summary>
		/// An exception thrown by a script is logged with its type and message, and the frame goes on.
		/// </summary>
		internal static void Call(object target, MethodInfo method, object[] arguments)
		{
			try
			{
				method.Invoke(target, arguments);
			}
			catch (Exception exception)
			{
				Exception thrown = exception is TargetInvocationException ? exception.InnerException : exception;
				Debug.LogError(thrown.GetType().Name + ": " + thrown.Message);
			}
		}
	}
}
