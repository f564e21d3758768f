// The lighting module: the SH terms of each ambient source, the volumes and their passes, the
// volume boxes and the mouse look, run through the engine stand-in's frames.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class LightingTests : GameTest
{
	// A light of strength 1 gives multiples of 1/17: the scale k = 2.956793 is 16π/17.
	const float Unit = 1f / 17;

	/// <summary>The example's main menu with its lighting rig, before its first frame.</summary>
	static void Rig(int lowLevel = 0, int highLevel = 1)
	{
		Scenes.BuildMainMenu();
		Get<AmbientVolume>("Volume Low").Level = lowLevel;
		Get<AmbientVolume>("Volume High").Level = highLevel;
	}

	static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>A DirectionalAmbient of its own; its Start uploads the terms on the next frame.</summary>
	static DirectionalAmbient Ambient(AmbientType type, float multiplier)
	{
		DirectionalAmbient da = new GameObject("Ambient").AddComponent<DirectionalAmbient>();
		da.type = type;
		da.multiplier = multiplier;
		return da;
	}

	static void AssertSH(string name, float x, float y, float z, float w)
	{
		Vector4 v = Shader.GetGlobalVector("xNunity_" + name);
		bool near = Mathf.Abs(v.x - x) < 1e-4f && Mathf.Abs(v.y - y) < 1e-4f && Mathf.Abs(v.z - z) < 1e-4f && Mathf.Abs(v.w - w) < 1e-4f;
		Assert.True(near, name + " is " + v + ", expected " + new Vector4(x, y, z, w));
	}

	/// <summary>Each volume list entry for the object, as Low or High; "-" for none.</summary>
	static string VolumesOf(string name)
	{
		List<string> found = new List<string>();
		foreach (AmbientVolume v in Object.FindObjectsOfType(typeof(AmbientVolume)))
		{
			int entries = v.assignedObjects.Count(s => s.name == name) + v.dynamicObjects.Count(d => d.name == name);
			found.AddRange(Enumerable.Repeat(v.name.Replace("Volume ", ""), entries));
		}
		return found.Count > 0 ? string.Join(" ", found) : "-";
	}

	[Fact]
	public void FlatAmbientUploadsColourTimesMultiplier()
	{
		DirectionalAmbient da = Ambient(AmbientType.Flat, 2);
		da.flatAmbient = new Color(0.3f, 0.2f, 0.1f, 1);
		Engine.Frame();

		AssertSH("SHAr", 0, 0, 0, 0.6f);
		AssertSH("SHAg", 0, 0, 0, 0.4f);
		AssertSH("SHAb", 0, 0, 0, 0.2f);
		foreach (string b in new[] { "SHBr", "SHBg", "SHBb" }) AssertSH(b, 0, 0, 0, 0);
		AssertSH("SHC", 0, 0, 0, 1);
	}

	[Fact]
	public void LightsTurnedByTheObjectGiveTheirDirections()
	{
		DirectionalAmbient da = Ambient(AmbientType.MultiDirectional, 2);
		// The object turns +Y to +X and keeps +Z: the red light, turned from +Z up to +Y, comes
		// from +X; the green one from +Z.
		da.transform.localRotation = Quaternion.Euler(0, 0, -90);
		da.lights.Add(new TLight { rot = Quaternion.Euler(-90, 0, 0), c = new Color(1, 0, 0, 1), intensity = 0.25f });
		da.lights.Add(new TLight { c = new Color(0, 1, 0, 1), intensity = 0.5f });
		Engine.Frame();

		// Red at strength 0.5 from +X: the x term, and the x² terms in SHA.w, SHB.z and SHC
		AssertSH("SHAr", 8 * Unit, 0, 0, 5.25f * Unit);
		AssertSH("SHBr", 0, 0, -3.75f * Unit, 0);
		// Green at strength 1 from +Z
		AssertSH("SHAg", 0, 0, 16 * Unit, 3 * Unit);
		AssertSH("SHBg", 0, 0, 15 * Unit, 0);
		AssertSH("SHAb", 0, 0, 0, 0);
		AssertSH("SHC", 3.75f * Unit, 0, 0, 1);
	}

	[Fact]
	public void CubemapFacesShareTheMultiplierAndGiveTheirDirections()
	{
		// Red on all six faces alike, green on the front (+Z) and right (+X) faces only, blue on the
		// top face (+Y) only
		Cubemap sky = new Cubemap(4);
		for (int face = 0; face < 6; face++)
		{
			Color c = new Color(0.6f, (CubemapFace)face == CubemapFace.PositiveZ || (CubemapFace)face == CubemapFace.PositiveX ? 1 : 0, (CubemapFace)face == CubemapFace.PositiveY ? 1 : 0, 1);
			for (int i = 0; i < 16; i++) sky.SetPixel((CubemapFace)face, i % 4, i / 4, c);
		}
		DirectionalAmbient da = Ambient(AmbientType.Cubemap, 2);
		da.cubemap = sky;
		Engine.Frame();

		// The faces' weights add up to the multiplier: an even colour gives 8/17 of colour × multiplier
		Assert.Equal(8 * Unit * 0.6f * 2, Shader.GetGlobalVector("xNunity_SHAr").w, 4);
		// A lit face's own axis leads its channel's terms; texel corners add a small slant
		Vector4 green = Shader.GetGlobalVector("xNunity_SHAg"), blue = Shader.GetGlobalVector("xNunity_SHAb");
		Assert.True(green.z > 0.2f && Mathf.Abs(green.x - green.z) < 1e-4f && green.z > 2 * Mathf.Abs(green.y), "SHAg " + green);
		Assert.True(blue.y > 0.2f && blue.y > 3 * Mathf.Abs(blue.x) && blue.y > 3 * Mathf.Abs(blue.z), "SHAb " + blue);
	}

	[Theory]
	// The largest term of all (green's) becomes multiplier × 2, the others keep their ratio to it:
	// SHA.w is 1/(2·sqrt(π)) of the term, 0.8463 for 3
	[InlineData(true, false, 0.4231f, 0.8463f, 0.2116f)]
	// Each channel's largest term becomes multiplier × 2
	[InlineData(true, true, 0.8463f, 0.8463f, 0.8463f)]
	// normalizeRGB alone leaves colour × multiplier
	[InlineData(false, true, 0.45f, 0.9f, 0.225f)]
	public void NormalizeScalesTheLargestTerm(bool normalize, bool normalizeRGB, float r, float g, float b)
	{
		DirectionalAmbient da = Ambient(AmbientType.Flat, 1.5f);
		da.flatAmbient = new Color(0.3f, 0.6f, 0.15f, 1);
		da.normalize = normalize;
		da.normalizeRGB = normalizeRGB;
		Engine.Frame();

		AssertSH("SHAr", 0, 0, 0, r);
		AssertSH("SHAg", 0, 0, 0, g);
		AssertSH("SHAb", 0, 0, 0, b);
	}

	[Fact]
	public void StartPutsStaticRenderersInTheirHighestVolume()
	{
		Rig();
		Engine.Frame();

		Assert.Equal("Low", VolumesOf("Crate"));
		Assert.Equal("High", VolumesOf("Pillar"));
		Assert.Equal("-", VolumesOf("Tree"));
		foreach (string name in new[] { "Crate", "Pillar", "Tree" }) Assert.NotNull(Get<StaticDirectionalAmbient>(name));
		foreach (string name in new[] { "Zombie", "Barrel" })
		{
			Assert.NotNull(Get<DynamicDirectionalAmbient>(name));
			Assert.Null(Get<StaticDirectionalAmbient>(name));
		}
	}

	[Theory]
	// Equal Levels: the earlier volume keeps the object
	[InlineData(0, 0, "Pillar", null, "Low")]
	// A later volume of lower Level does not take it
	[InlineData(2, 1, "Pillar", null, "Low")]
	// A DAVolumeSelector puts it in its volume alone, even one it does not touch
	[InlineData(0, 1, "Crate", "Volume High", "High")]
	public void LevelTiesAndSelectorPlaceStaticRenderers(int low, int high, string name, string selected, string expected)
	{
		Rig(low, high);
		if (selected != null) GameObject.Find(name).AddComponent<DAVolumeSelector>().Volume = GameObject.Find(selected);
		Engine.Frame();

		Assert.Equal(expected, VolumesOf(name));
	}

	[Fact]
	public void VolumeObjectsAreDrawnInPassesOfTheirOwn()
	{
		MainMenu();
		Camera cam = Get<Camera>("Main Camera");
		Color ambient = RenderSettings.ambientLight;
		RenderSettings.ambientLight = new Color(0.25f, 0.5f, 1, 1);
		try
		{
			Host.Step();
		}
		finally
		{
			RenderSettings.ambientLight = ambient;
		}

		// Pass, object and SHAr.w × 100: the camera's grey 0.2, then Low's red 0.6, then High's 0.1
		string[] draws = Engine.Draws.Select(d => d.pass + " " + d.name + " " + Mathf.RoundToInt(d.SHAr.w * 100)).ToArray();
		Assert.Equal(new[] { "1 Tree 20", "1 Barrel 20", "2 Crate 60", "3 Pillar 10", "3 Zombie 10" }, draws);
		Assert.Equal(CameraClearFlags.Skybox, cam.clearFlags);
		Assert.Equal(~(1 << 31), cam.cullingMask);
		Assert.All(new[] { "Crate", "Pillar", "Zombie" }, name => Assert.Equal(0, GameObject.Find(name).layer));
		Vector4 mul = Shader.GetGlobalVector("_AOAmbientMul");
		Assert.Equal((2f, 1f, 0.5f), (mul.x, mul.y, mul.z));
	}

	[Fact]
	public void LayersTheCameraLeavesOutStayOutOfEveryPass()
	{
		Rig();
		Camera cam = Get<Camera>("Main Camera");
		cam.cullingMask = ~(1 << 5);
		GameObject.Find("Tree").layer = 5;
		Engine.Frame();

		Assert.Contains(Engine.Draws, d => d.name == "Barrel");
		Assert.DoesNotContain(Engine.Draws, d => d.name == "Tree");
		Assert.Equal(~(1 << 5) & ~(1 << 31), cam.cullingMask);
	}

	[Theory]
	// The highest Level that its box touches, none once it touches none (mesh, skinned); while
	// hidden (h) it keeps its volume
	[InlineData("Barrel", 0, 1, "1 -1h -1 10", "High High Low -")]
	[InlineData("Zombie", 0, 1, "1 -1 10", "High Low -")]
	// Destroyed (d), it leaves its volume
	[InlineData("Barrel", 0, 1, "1 d", "High -")]
	// Equal Levels: it stays in the volume it was in, and leaves it once out of it
	[InlineData("Barrel", 0, 0, "-1 1 3 1", "Low Low High High")]
	public void MovingObjectFollowsTheVolumes(string name, int low, int high, string path, string expected)
	{
		Rig(low, high);
		GameObject mover = GameObject.Find(name);
		Engine.Frame();

		List<string> seen = new List<string>();
		foreach (string x in path.Split(' '))
		{
			if (x == "d") Object.Destroy(mover);
			else
			{
				mover.GetComponent<Renderer>().enabled = !x.EndsWith("h");
				mover.transform.localPosition = new Vector3(float.Parse(x.TrimEnd('h'), CultureInfo.InvariantCulture), 0, 0);
			}
			Engine.Frame();
			seen.Add(VolumesOf(name));
		}
		Assert.Equal(expected, string.Join(" ", seen));
	}

	[Theory]
	// negX -1, posX 3: half width 2 about x 1
	[InlineData(0, -1, 3, 1, 4)]
	// Inverted extents clamp to zero size, at the positive extent
	[InlineData(1, 2, 1, 1, 0)]
	[InlineData(2, 0.5f, -0.5f, -0.5f, 0)]
	public void ExtentsMakeTheVolumeBox(int axis, float neg, float pos, float center, float scale)
	{
		Rig();
		AmbientVolume high = Get<AmbientVolume>("Volume High");
		if (axis == 0) { high.negX = neg; high.posX = pos; }
		else if (axis == 1) { high.negY = neg; high.posY = pos; }
		else { high.negZ = neg; high.posZ = pos; }
		Engine.Frame();

		// At x 2; the size is lossyScale (1) plus the extents' span, 3 on the untouched axes
		float[] c = { 2, 0, 0 }, s = { 3, 3, 3 };
		c[axis] += center;
		s[axis] = 1 + scale;
		Assert.Equal(new Bounds(new Vector3(c[0], c[1], c[2]), new Vector3(s[0], s[1], s[2])).ToString(), high.bounds.ToString());
	}

	[Fact]
	public void GizmosDrawTheSelectedBoxOrAll()
	{
		Rig();
		Color white = Color.white, selected = new Color(0.4f, 1, 0.4f, 0.5f), all = new Color(0.1f, 0.5f, 0.1f, 0.5f);
		string low = "center " + new Vector3(0, 0, 0) + " size " + new Vector3(3, 3, 3) + " ";
		string high = "center " + new Vector3(2, 0, 0) + " size " + new Vector3(3, 3, 3) + " ";

		Assert.Equal(new[] { "wire cube " + high + white, "cube " + high + selected }, Host.GizmoLines("Volume High").Select(l => l.Trim()));
		AmbientVolume.ShowAllVolumes = true;
		try
		{
			string[] expected = { "wire cube " + low + white, "cube " + low + all, "wire cube " + high + white, "cube " + high + all, "wire cube " + low + white, "cube " + low + selected };
			Assert.Equal(expected, Host.GizmoLines("Volume Low").Select(l => l.Trim()));
		}
		finally
		{
			AmbientVolume.ShowAllVolumes = false;
		}
	}

	[Theory]
	// Yaw 30 + 30 × 15 = 480, not clamped; pitch 10 × 15 clamped to 60, then 15 back
	[InlineData(MouseLook.RotationAxes.MouseXAndY, -45, 480)]
	[InlineData(MouseLook.RotationAxes.MouseX, 0, 480)]
	[InlineData(MouseLook.RotationAxes.MouseY, -45, 30)]
	public void MouseTurnsTheCamera(MouseLook.RotationAxes axes, float pitch, float yaw)
	{
		GameObject eye = new GameObject("Eye");
		eye.transform.localEulerAngles = new Vector3(0, 30, 0);
		Rigidbody body = eye.AddComponent<Rigidbody>();
		eye.AddComponent<MouseLook>().axes = axes;
		Host.Look(30, 10);
		Host.Look(0, -1);

		Assert.True(body.freezeRotation);
		Vector3 forward = eye.transform.localRotation * new Vector3(0, 0, 1);
		Vector3 expected = Quaternion.Euler(pitch, yaw, 0) * new Vector3(0, 0, 1);
		Assert.True((forward - expected).magnitude < 1e-3f, "looks along " + forward + ", expected " + expected);
	}
}
