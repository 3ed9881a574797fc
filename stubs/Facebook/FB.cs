// Stand-in for the Facebook SDK: no sign-in service is reached. The compiled loader hands its
// platform's implementation to FB, and the iOS bridge is a plain component.
using UnityEngine;
using Facebook;

public class FB
{
	/// <summary>
	/// The implementation that a loader handed in, or null before one has started.
	/// </summary>
	public static IFacebook FacebookImpl { get; private set; }

	public abstract class CompiledFacebookLoader : MonoBehaviour
	{
		protected abstract IFacebook fb { get; }

		void Start()
		{
			FB.FacebookImpl = fb;
			Destroy(this);
		}
	}
}

namespace Facebook
{
	public interface IFacebook
	{
	}

	public class FBComponentFactory
	{
		static GameObject facebookGameObject;

		/// <summary>
		/// The T on the one shared plug-in object, added when missing.
		/// </summary>
		public static T GetComponent<T>() where T : MonoBehaviour
		{
			if (!facebookGameObject)
				facebookGameObject = new GameObject("FacebookPlugin");
			T component = facebookGameObject.GetComponent<T>();
			if (component == null)
				component = facebookGameObject.AddComponent<T>();
			return component;
		}
	}

	/// <summary>
	/// Stands in for the native iOS bridge.
	/// </summary>
	public class IOSFacebook : MonoBehaviour, IFacebook
	{
	}
}

namespace Facebook.MiniJSON
{
}
