// Stand-in for the game engine's input, time and screen (namespace UnityEngine): the engine is not on
// these machines. The host presses and releases one point; it shows as the mouse and as one touch.
// Input positions count y from the bottom of the screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> frameAxes = new Dictionary<string, float>();
		static readonly HashSet<KeyCode> frameKeys = new HashSet<KeyCode>();

		static bool wantDown;
		static bool wasDown;
		static Vector2 wanted;
		static Touch[] frameTouches = new Touch[0];
		static bool pressedThisFrame;
		internal static bool releasedThisFrame;
		internal static Vector2 pointer;
		internal static Vector2 pressStart;

		internal static void Reset()
		{
			axes.Clear();
			keys.Clear();
			frameAxes.Clear();
			frameKeys.Clear();
			wantDown = wasDown = pressedThisFrame = releasedThisFrame = false;
			frameTouches = new Touch[0];
		}

		internal static void Hold(Vector2 pixel) { wantDown = true; wanted = pixel; }
		internal static void Lift() { wantDown = false; }

		internal static void BeginFrame()
		{
			frameAxes.Clear();
			foreach (KeyValuePair<string, float> a in axes) frameAxes[a.Key] = a.Value;
			axes.Clear();
			frameKeys.Clear();
			frameKeys.UnionWith(keys);
			keys.Clear();

			pressedThisFrame = wantDown && !wasDown;
			releasedThisFrame = !wantDown && wasDown;
			if (wantDown)
			{
				TouchPhase phase = pressedThisFrame ? TouchPhase.Began : (wanted.x != pointer.x || wanted.y != pointer.y ? TouchPhase.Moved : TouchPhase.Stationary);
				pointer = wanted;
				if (pressedThisFrame) pressStart = pointer;
				frameTouches = new[] { new Touch { position = pointer, phase = phase } };
			}
			else
			{
				frameTouches = releasedThisFrame ? new[] { new Touch { position = pointer, phase = TouchPhase.Ended } } : new Touch[0];
			}
			wasDown = wantDown;
		}

		internal static void EndFrame()
		{
			pressedThisFrame = false;
			releasedThisFrame = false;
		}

		public static Vector3 mousePosition { get { return new Vector3(pointer.x, pointer.y, 0); } }
		public static bool GetMouseButton(int button) { return button == 0 && wasDown; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressedThisFrame; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && releasedThisFrame; }

		public static int touchCount { get { return frameTouches.Length; } }
		public static Touch[] touches { get { return (Touch[])frameTouches.Clone(); } }

		/// <summary>"Mouse X" and "Mouse Y": the value the host set for this frame, else 0.</summary>
		public static float GetAxis(string axisName)
		{
			float v;
			return frameAxes.TryGetValue(axisName, out v) ? v : 0;
		}

		public static bool GetKeyDown(KeyCode key) { return frameKeys.Contains(key); }
	}

	/// <summary>Advances a fixed 1/60 s per frame; game time is scaled by timeScale, real time is not.</summary>
	public static class Time
	{
		public static float time;
		public static float deltaTime = Engine.Step;
		public static float unscaledDeltaTime = Engine.Step;
		public static float realtimeSinceStartup;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount;

		internal static void Reset()
		{
			time = 0;
			realtimeSinceStartup = 0;
			timeScale = 1;
			frameCount = 0;
			deltaTime = Engine.Step;
		}

		internal static void Advance()
		{
			deltaTime = Engine.Step * timeScale;
			time += deltaTime;
			realtimeSinceStartup += Engine.Step;
			frameCount++;
		}
	}

	/// <summary>The screen size in pixels, set by the host.</summary>
	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}
}
