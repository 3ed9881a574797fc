// Stand-in for the rest of the Unity engine that the scripts call: colliders, camera, audio, canvas,
// Debug, Time, Input and Application.
using System;
using System.IO;

namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public class Collision
	{
		/// <summary>
		/// A contact with the other object, as the host relays it.
		/// </summary>
		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; private set; }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The first active camera on an object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in Frames.objects)
				{
					Camera camera = gameObject.GetComponent<Camera>();
					if (camera != null && camera.enabled && gameObject.activeInHierarchy && gameObject.tag == "MainCamera")
						return camera;
				}
				return null;
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class Canvas : Behaviour
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		public static void Break()
		{
			Log("Debug.Break: the editor would pause here.");
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float time
		{
			get { return (float)Frames.now; }
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		internal static KeyCode down;

		/// <summary>
		/// True for the one frame after the host pressed that key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return key == down;
		}
	}

	public static class Application
	{
		/// <summary>
		/// Set by Quit, for the host.
		/// </summary>
		public static bool isQuitting { get; private set; }

		/// <summary>
		/// The folder named by PERSISTENT_DATA_PATH, else "save" under the current folder.
		/// </summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(Directory.GetCurrentDirectory(), "save");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void Quit()
		{
			isQuitting = true;
			foreach (GameObject gameObject in Frames.objects.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
					Frames.Call(component, "OnApplicationQuit");
			}
		}
	}
}
