// Stand-in for the game engine's player loop (namespace UnityEngine): the engine is not on these
// machines. This class is the host-facing side: the host (the example, the tests) builds scenes,
// presses the screen and runs frames; the stand-ins record what the game did.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>One frame of simulated time.</summary>
		public const float Step = 1f / 60f;

		internal static readonly List<GameObject> gameObjects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static string levelToLoad;

		/// <summary>Builds the scene of that name, as the engine's loader would; called by Application.LoadLevel.</summary>
		public static Action<string> SceneBuilder;

		/// <summary>Every line the stand-ins printed, in order.</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>Write each printed line to the console too.</summary>
		public static bool Echo = true;

		/// <summary>What the last OnGUI pass drew.</summary>
		public static List<GUI.Drawn> Gui = new List<GUI.Drawn>();
		/// <summary>What the last frame's camera renders drew: pass, object name and xNunity_SHAr at draw time.</summary>
		public static List<DrawCall> Draws = new List<DrawCall>();
		/// <summary>The cubes drawn by the last DrawGizmos.</summary>
		public static readonly List<string> Cubes = new List<string>();

		public struct DrawCall
		{
			public int pass;
			public string name;
			public Vector4 SHAr;
		}

		/// <summary>Empties the world: objects destroyed, time 0, no input, empty prefs, logs, purchases and ads.</summary>
		public static void Reset()
		{
			foreach (GameObject g in gameObjects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
			gameObjects.Clear();
			components.Clear();
			toDestroy.Clear();
			GoogleIAB.held.Clear();
			HeyzapAds.available.Clear();
			levelToLoad = null;
			Log.Clear();
			Gui = new List<GUI.Drawn>();
			Draws = new List<DrawCall>();
			Cubes.Clear();
			Time.Reset();
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Shader.globals.Clear();
			GUI.Reset();
			Application.quit = false;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		public static void Print(string line)
		{
			Log.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		// ---- input -------------------------------------------------------------------------

		/// <summary>Puts a finger (and the mouse button) down at a pixel point, y counted from the bottom, or moves it.</summary>
		public static void Press(Vector2 pixel) { Input.Hold(pixel); }

		/// <summary>Lifts the finger on the next frame.</summary>
		public static void Release() { Input.Lift(); }

		/// <summary>A mouse axis value for the next frame only.</summary>
		public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }

		/// <summary>A key pressed on the next frame only.</summary>
		public static void PressKey(KeyCode key) { Input.keys.Add(key); }

		// ---- frames ------------------------------------------------------------------------

		public static void Frame()
		{
			Input.BeginFrame();

			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour b in live)
			{
				if (!b.started && IsLive(b)) { b.started = true; Send(b, "Start"); }
			}
			foreach (MonoBehaviour b in Live()) { if (b.started) Send(b, "Update"); }
			foreach (MonoBehaviour b in Live()) { if (b.started) Send(b, "LateUpdate"); }

			List<DrawCall> draws = new List<DrawCall>();
			Camera.frameDraws = draws;
			Camera.pass = 0;
			foreach (Camera c in components.OfType<Camera>().ToList())
			{
				if (c.enabled && c.gameObject.activeInHierarchy && !c.destroyed) c.Render();
			}
			Draws = draws;

			GUI.BeginFrame();
			foreach (MonoBehaviour b in Live())
			{
				// Each behaviour's OnGUI starts with the default skin, as in the engine.
				GUI.skin = null;
				if (b.started) Send(b, "OnGUI");
			}
			Gui = GUI.drawn;

			EndFrame();
			Input.EndFrame();
			Time.Advance();
		}

		/// <summary>Calls OnDrawGizmos on every behaviour and OnDrawGizmosSelected on the selected object's.</summary>
		public static void DrawGizmos(GameObject selected)
		{
			Cubes.Clear();
			foreach (MonoBehaviour b in Live()) Send(b, "OnDrawGizmos");
			if (selected != null)
			{
				foreach (Component c in selected.parts.ToList()) Send(c, "OnDrawGizmosSelected");
			}
		}

		static List<MonoBehaviour> Live()
		{
			return components.OfType<MonoBehaviour>().Where(IsLive).ToList();
		}

		static bool IsLive(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void EndFrame()
		{
			while (toDestroy.Count > 0)
			{
				List<Object> batch = toDestroy.ToList();
				toDestroy.Clear();
				foreach (Object o in batch) DestroyNow(o);
			}
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				foreach (GameObject g in gameObjects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
				Print("[engine] load level " + level);
				if (SceneBuilder != null) SceneBuilder(level);
			}
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g != null)
			{
				foreach (Transform child in g.transform.children.ToList()) DestroyNow(child.gameObject);
				foreach (Component c in g.parts.ToList()) DestroyNow(c);
				g.destroyed = true;
				g.transform.parent = null;
				gameObjects.Remove(g);
				return;
			}
			Component part = (Component)o;
			Behaviour b = part as Behaviour;
			if (b != null && b.enabled && part.gameObject.activeInHierarchy) Send(part, "OnDisable");
			Send(part, "OnDestroy");
			part.destroyed = true;
			components.Remove(part);
		}

		// ---- objects -----------------------------------------------------------------------

		internal static Component Attach(GameObject owner, Component c)
		{
			c.owner = owner;
			c.name = owner.name;
			owner.parts.Add(c);
			components.Add(c);
			FillSerializedFields(c);
			if (c is Behaviour && owner.activeInHierarchy)
			{
				Send(c, "Awake");
				if (((Behaviour)c).enabled) Send(c, "OnEnable");
			}
			return c;
		}

		/// <summary>Serialized lists and arrays start empty rather than null, as after the engine's loader.</summary>
		static void FillSerializedFields(Component c)
		{
			for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					if (f.GetValue(c) != null) continue;
					if (f.FieldType.IsArray)
						f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
					else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
						f.SetValue(c, Activator.CreateInstance(f.FieldType));
				}
			}
		}

		internal static GameObject Clone(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
			copy.isStatic = source.isStatic;
			copy.layer = source.layer;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.parent = parent;
			foreach (Component c in source.parts.Skip(1))
			{
				Component part = (Component)c.CloneObject();
				if (part is Behaviour) ((Behaviour)part).started = false;
				Attach(copy, part);
			}
			foreach (Transform child in source.transform.children) Clone(child.gameObject, copy.transform);
			return copy;
		}

		// ---- messages ----------------------------------------------------------------------

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Calls the parameterless method of that name, public or not, if the component has one.</summary>
		internal static void Send(Component c, string message)
		{
			Type type = c.GetType();
			MethodInfo m;
			if (!methods.TryGetValue((type, message), out m))
			{
				for (Type t = type; m == null && t != null && t != typeof(object); t = t.BaseType)
				{
					m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(type, message)] = m;
			}
			if (m == null) return;
			try
			{
				m.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>To the object's enabled behaviours.</summary>
		internal static void SendToObject(GameObject g, string message)
		{
			foreach (Component c in g.parts.ToList())
			{
				if (c is Behaviour && ((Behaviour)c).enabled) Send(c, message);
			}
		}

		internal static void SendToTree(GameObject g, string message)
		{
			SendToObject(g, message);
			foreach (Transform child in g.transform.children.ToList()) SendToTree(child.gameObject, message);
		}
	}
}
