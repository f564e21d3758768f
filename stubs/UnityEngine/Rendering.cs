// Stand-in for the game engine's rendering (namespace UnityEngine): the engine is not on these
// machines and nothing is drawn. A camera render records, for each renderer it would draw, the
// object's name and the xNunity_SHAr shader global at that moment.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;

		/// <summary>The mesh's box size in local space, set by the host; the box is centred on the object.</summary>
		public Vector3 localSize = new Vector3(1, 1, 1);

		/// <summary>The world box: follows the transform's position and scale.</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 scale = transform.lossyScale;
				Vector3 size = Vector3.Scale(localSize, scale);
				return new Bounds(transform.position, new Vector3(System.Math.Abs(size.x), System.Math.Abs(size.y), System.Math.Abs(size.z)));
			}
		}

		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public enum CameraClearFlags
	{
		Skybox = 1,
		Nothing = 4
	}

	public class Camera : Behaviour
	{
		internal static List<Engine.DrawCall> frameDraws = new List<Engine.DrawCall>();
		internal static int pass;

		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public int cullingMask = -1;
		public float fieldOfView = 60f;

		/// <summary>The first enabled camera.</summary>
		public static Camera main
		{
			get { return Engine.components.OfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.activeInHierarchy); }
		}

		/// <summary>OnPreCull, then each enabled renderer whose layer is in cullingMask, then OnPostRender.</summary>
		public void Render()
		{
			int thisPass = ++pass;
			Engine.SendToObject(gameObject, "OnPreCull");
			foreach (GameObject g in Engine.gameObjects.ToList())
			{
				Renderer r = g.GetComponent<Renderer>();
				if (r != null && r.isVisible && ((cullingMask >> g.layer) & 1) != 0)
				{
					frameDraws.Add(new Engine.DrawCall { pass = thisPass, name = g.name, SHAr = Shader.GetGlobalVector("xNunity_SHAr") });
				}
			}
			Engine.SendToObject(gameObject, "OnPostRender");
		}
	}

	public static class Shader
	{
		internal static readonly Dictionary<string, Vector4> globals = new Dictionary<string, Vector4>();

		public static void SetGlobalVector(string name, Vector4 value) { globals[name] = value; }
		public static Vector4 GetGlobalVector(string name) { Vector4 v; globals.TryGetValue(name, out v); return v; }
	}

	public static class RenderSettings
	{
		public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1);
	}

	public static class QualitySettings
	{
		static int level;

		public static void SetQualityLevel(int index) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class Gizmos
	{
		public static Color color = Color.white;

		public static void DrawCube(Vector3 center, Vector3 size) { Engine.Cubes.Add("cube " + Describe(center, size)); }
		public static void DrawWireCube(Vector3 center, Vector3 size) { Engine.Cubes.Add("wire cube " + Describe(center, size)); }

		static string Describe(Vector3 center, Vector3 size) { return "center " + center + " size " + size + " " + color; }
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	/// <summary>A blank placeholder texture: pixels can be set, nothing is drawn.</summary>
	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public void Apply() { }
	}

	public enum CubemapFace
	{
		PositiveX,
		NegativeX,
		PositiveY,
		NegativeY,
		PositiveZ,
		NegativeZ
	}

	/// <summary>A readable cubemap with six square faces.</summary>
	public class Cubemap : Texture
	{
		readonly Color[][] faces = new Color[6][];

		public Cubemap(int size)
		{
			width = size;
			height = size;
			for (int i = 0; i < 6; i++) faces[i] = new Color[size * size];
		}

		public void SetPixel(CubemapFace face, int x, int y, Color color) { faces[(int)face][y * width + x] = color; }
		public Color GetPixel(CubemapFace face, int x, int y) { return faces[(int)face][y * width + x]; }
	}
}
