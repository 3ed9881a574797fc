// Stand-in for the Unity engine (UnityEngine.Object and GameObject): the members the scripts call,
// behaving as Unity's do, with no rendering and no physics.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// A GameObject goes with its children; a component leaves its object.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!obj)
				return;
			// Destruction takes effect at once here, so Find and the bool test see it straight
			// away; Unity defers Destroy until the end of the current frame.
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				gameObject.transform.parent = null;
				gameObject.DestroyTree();
			}
			else
			{
				((Component)obj).gameObject.components.Remove((Component)obj);
				obj.destroyed = true;
			}
		}

		/// <summary>
		/// Copies a GameObject with its components and children, placed at the given pose, with no parent.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, and any other Object fails this cast; Unity's
			// Instantiate also takes a component, clones its whole GameObject and returns the
			// clone's matching component.
			GameObject copy = ((GameObject)original).Copy(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Frames.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
			{
				if (component is T)
					return component as T;
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, new object[0]);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, new object[] { value });
		}

		/// <summary>
		/// Calls the method on every component that has it; with no receiver an error is logged.
		/// </summary>
		void Send(string methodName, object[] value)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = Frames.Method(component, methodName);
				if (method != null && !component.destroyed)
				{
					received = true;
					Frames.Call(component, method, method.GetParameters().Length == 0 ? new object[0] : value);
				}
			}
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// The first active object of that name.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Frames.objects.Find(gameObject => gameObject.activeInHierarchy && gameObject.name == name);
		}

		internal GameObject Copy(string copyName)
		{
			GameObject copy = new GameObject(copyName);
			copy.tag = tag;
			copy.active = active;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components)
			{
				if (component is Transform)
					continue;
				Component copied = copy.AddComponent(component.GetType());
				for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
				{
					// Every instance field, private ones included, is copied by reflection; Unity
					// copies only serialized fields.
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(copied, field.GetValue(component));
				}
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(child.name).transform.parent = copy.transform;
			return copy;
		}

		internal void DestroyTree()
		{
			destroyed = true;
			Frames.objects.Remove(this);
			foreach (Component component in components)
			{
				component.destroyed = true;
				if (component is MonoBehaviour && Frames.awoken.Contains((MonoBehaviour)component))
					Frames.Call(component, "OnDestroy");
			}
			foreach (Transform child in transform.children)
				child.gameObject.DestroyTree();
		}
	}
}
