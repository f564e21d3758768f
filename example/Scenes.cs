// The host's part of the start: builds each scene in code, as the engine's loader would build it
// from the game's scene files, with blank placeholder art.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>The engine's scene loader: the main menu, or a level for any other scene name.</summary>
	public static void Build(string name)
	{
		if (name == GameManager.GetSceneLoadName((int)SceneData.eScene.MainMenu))
		{
			BuildMainMenu();
			return;
		}
		BuildLevel((SceneData.eScene)Enum.Parse(typeof(SceneData.eScene), name));
	}

	public static void BuildMainMenu()
	{
		GameObject scripts = Services(SceneData.eScene.MainMenu);
		MainMenuManager menu = scripts.AddComponent<MainMenuManager>();
		Art(menu);
		menu.textureChapterSel = Blanks("Chapter", GameManager.maxChapters);
		menu.textureSceneSel = Blanks("Scene", GameManager.maxScenes);
		LightingRig();
	}

	public static void BuildLevel(SceneData.eScene scene)
	{
		GameObject scripts = Services(scene);
		scripts.AddComponent<ChallengesManager>();
		scripts.AddComponent<GUIManager>();
		scripts.AddComponent<ZombieManager>();
		SFXManager sfx = scripts.GetComponent<SFXManager>();
		sfx.ambientAS = scripts.AddComponent<AudioSource>();
		sfx.heartAS = scripts.AddComponent<AudioSource>();
		InGameMenuManager menu = scripts.AddComponent<InGameMenuManager>();
		menu.initialScreen = MenuManager.eMenuScreen.PreScene;
		Art(menu);
		LightingRig();
	}

	/// <summary>The "Scripts" object with the services that every scene has.</summary>
	static GameObject Services(SceneData.eScene scene)
	{
		GameObject scripts = new GameObject("Scripts");
		scripts.AddComponent<GameManager>();
		SceneData data = scripts.AddComponent<SceneData>();
		data.scene = scene;
		data.chapter = Math.Min((int)scene / (GameManager.maxScenes / GameManager.maxChapters), GameManager.maxChapters - 1);
		scripts.AddComponent<LanguageManager>();
		scripts.AddComponent<IABPluginManager>();
		scripts.AddComponent<IABEventListener>();
		scripts.AddComponent<HeyzapManager>();
		scripts.AddComponent<AdMobPluginManager>();
		scripts.AddComponent<SFXManager>();
		return scripts;
	}

	/// <summary>The menu's skin, text styles, textures and background, all blank placeholders.</summary>
	static void Art(MenuManager menu)
	{
		menu.gameGUISkin = new GUISkin();
		menu.textsStyleZombie = new GUIStyle { name = "Texts Zombie" };
		menu.textsStyleNormal = new GUIStyle { name = "Texts Normal" };
		menu.textureMisc = Blanks(Enum.GetNames(typeof(MenuManager.eTextureMisc)));
		menu.textureProductSel = Blanks(Enum.GetNames(typeof(IABPluginManager.eProducts)));
		GameObject background = new GameObject("Screen Background");
		background.AddComponent<GUITexture>();
		menu.screenBackgroundMasterGObj = background;
	}

	static Texture[] Blanks(string prefix, int count)
	{
		string[] names = new string[count];
		for (int i = 0; i < count; i++) names[i] = prefix + " " + (i + 1);
		return Blanks(names);
	}

	static Texture[] Blanks(string[] names)
	{
		Texture[] textures = new Texture[names.Length];
		for (int i = 0; i < names.Length; i++) textures[i] = new Texture2D(1, 1) { name = names[i] };
		return textures;
	}

	/// <summary>
	/// The camera with the ambient manager, two volumes of different Levels that overlap, and
	/// renderers in one volume, in both and in neither.
	/// </summary>
	static void LightingRig()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<AmbientManager>();
		cam.AddComponent<MouseLook>();
		Ambient(cam, "Camera Ambient", new Color(0.2f, 0.2f, 0.2f, 1));

		// Boxes 3 units wide: x -1.5..1.5 and 0.5..3.5, overlapping in 0.5..1.5
		Volume("Volume Low", 0, new Vector3(0, 0, 0), new Color(0.6f, 0.3f, 0.1f, 1));
		Volume("Volume High", 1, new Vector3(2, 0, 0), new Color(0.1f, 0.3f, 0.6f, 1));

		Renderer<MeshRenderer>("Crate", true, new Vector3(-1, 0, 0));
		Renderer<MeshRenderer>("Pillar", true, new Vector3(1, 0, 0));
		Renderer<MeshRenderer>("Tree", true, new Vector3(10, 0, 0));
		Renderer<SkinnedMeshRenderer>("Zombie", false, new Vector3(3, 0, 0));
		Renderer<MeshRenderer>("Barrel", false, new Vector3(-10, 0, 0));
	}

	static void Ambient(GameObject parent, string name, Color color)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		DirectionalAmbient da = child.AddComponent<DirectionalAmbient>();
		da.type = AmbientType.Flat;
		da.flatAmbient = color;
	}

	static void Volume(string name, int level, Vector3 position, Color color)
	{
		GameObject go = new GameObject(name);
		go.transform.localPosition = position;
		go.AddComponent<AmbientVolume>().Level = level;
		Ambient(go, name + " Ambient", color);
	}

	static void Renderer<T>(string name, bool isStatic, Vector3 position) where T : Renderer
	{
		GameObject go = new GameObject(name);
		go.isStatic = isStatic;
		go.transform.localPosition = position;
		go.AddComponent<T>().localSize = new Vector3(0.5f, 0.5f, 0.5f);
	}
}
