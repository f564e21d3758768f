// Stand-in for the game engine's object model (namespace UnityEngine): the engine is not on these
// machines. GameObjects hold components in a transform hierarchy; Engine runs their messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int lastID;
		int instanceID = ++lastID;
		internal bool destroyed;

		public string name;

		public int GetInstanceID() { return instanceID; }

		/// <summary>A destroyed object counts as false, as in the engine.</summary>
		public static implicit operator bool(Object o) { return o is not null && !o.destroyed; }

		/// <summary>Copies a GameObject with its components and children; the copy is awake at once.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject;
			if (source == null) throw new NotSupportedException("the engine stand-in instantiates GameObjects only");
			return Engine.Clone(source, null);
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Engine.toDestroy.Add(obj);
		}

		/// <summary>Live objects of that type, in creation order, as an array of that element type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			IEnumerable<Object> found = type == typeof(GameObject) || type.IsSubclassOf(typeof(GameObject))
				? Engine.gameObjects.Where(g => g.activeInHierarchy && type.IsInstanceOfType(g)).Cast<Object>()
				: Engine.components.Where(c => c.gameObject.activeInHierarchy && type.IsInstanceOfType(c)).Cast<Object>();
			Object[] list = found.ToArray();
			Array result = Array.CreateInstance(type, list.Length);
			Array.Copy(list, result, list.Length);
			return (Object[])result;
		}

		internal Object CloneObject()
		{
			Object copy = (Object)MemberwiseClone();
			copy.instanceID = ++lastID;
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (owner != null && owner.activeInHierarchy) Engine.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class GameObject : Object
	{
		internal readonly List<Component> parts = new List<Component>();
		bool activeSelf = true;

		public bool isStatic;
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			Engine.gameObjects.Add(this);
			Engine.Attach(this, new Transform());
		}

		public Transform transform { get { return (Transform)parts[0]; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Awake and OnEnable run at once, as in the engine.</summary>
		public T AddComponent<T>() where T : Component
		{
			return (T)Engine.Attach(this, (Component)Activator.CreateInstance(typeof(T)));
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in parts)
			{
				if (c is T && !c.destroyed) return (T)c;
			}
			return null;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (wasActive != activeInHierarchy) Engine.SendToTree(this, value ? "OnEnable" : "OnDisable");
		}

		/// <summary>"/Name" finds a root object; "Name" any active object.</summary>
		public static GameObject Find(string name)
		{
			bool root = name.StartsWith("/");
			string wanted = root ? name.Substring(1) : name;
			return Engine.gameObjects.FirstOrDefault(g => g.name == wanted && g.activeInHierarchy && (!root || g.transform.parent == null));
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Quaternion rotation = Quaternion.identity;
		Vector3 euler;

		/// <summary>Set by the host to place an object.</summary>
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Quaternion localRotation
		{
			get { return rotation; }
			set { rotation = value; euler = value.eulerAngles; }
		}

		/// <summary>Read back in 0..360, as in the engine: -10 reads as 350.</summary>
		public Vector3 localEulerAngles
		{
			get { return new Vector3(Quaternion.Wrap(euler.x), Quaternion.Wrap(euler.y), Quaternion.Wrap(euler.z)); }
			set { euler = value; rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		Quaternion worldRotation { get { return parentTransform == null ? rotation : parentTransform.worldRotation * rotation; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.worldRotation * Vector3.Scale(parentTransform.lossyScale, localPosition); }
		}

		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		/// <summary>Turns the object about its own axes, in degrees.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	/// <summary>Marks a private field that the engine's loader fills.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
