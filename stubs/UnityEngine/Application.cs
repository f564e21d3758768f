// Stand-in for the game engine's application, device, saved-prefs and audio services (namespace
// UnityEngine): the engine is not on these machines. The platform and the network are set by the
// host; SystemInfo answers from this machine where it can; prefs live in memory; sounds are recorded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsPlayer,
		IPhonePlayer,
		Android,
		LinuxPlayer
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}

	public enum SystemLanguage
	{
		English,
		French,
		German,
		Italian,
		Spanish,
		Unknown
	}

	public static class Application
	{
		internal static bool quit;

		public static bool isPlaying { get { return true; } }
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static SystemLanguage systemLanguage = MachineLanguage();
		public static string unityVersion { get { return "engine stand-in"; } }
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		public static string persistentDataPath { get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData); } }
		public static string temporaryCachePath { get { return Path.GetTempPath(); } }

		/// <summary>True once the game asked to quit.</summary>
		public static bool quitRequested { get { return quit; } }

		/// <summary>The engine's own licence: the stand-in has none.</summary>
		public static bool HasProLicense() { return false; }

		/// <summary>Unloads the scene at the end of the frame and builds the named one.</summary>
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }

		public static void OpenURL(string url) { Engine.Print("[application] open " + url); }

		public static void Quit()
		{
			quit = true;
			Engine.Print("[application] quit");
		}

		static SystemLanguage MachineLanguage()
		{
			switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
			{
			case "en": return SystemLanguage.English;
			case "fr": return SystemLanguage.French;
			case "de": return SystemLanguage.German;
			case "it": return SystemLanguage.Italian;
			case "es": return SystemLanguage.Spanish;
			}
			return SystemLanguage.Unknown;
		}
	}

	public enum DeviceType
	{
		Desktop
	}

	/// <summary>This machine's values where they exist, else plain values naming the stand-in.</summary>
	public static class SystemInfo
	{
		const string none = "none (engine stand-in)";

		public static string deviceModel { get { return RuntimeInformation.OSArchitecture + " machine (engine stand-in)"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static string deviceUniqueIdentifier { get { return MachineID(); } }
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static string processorType { get { return RuntimeInformation.ProcessArchitecture.ToString(); } }
		/// <summary>Megabytes; the host may set it to try a smaller device.</summary>
		public static int systemMemorySize = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
		public static string graphicsDeviceName { get { return none; } }
		public static int graphicsMemorySize { get { return 0; } }
		public static int graphicsPixelFillrate { get { return -1; } }
		public static int graphicsShaderLevel { get { return 0; } }
		public static int supportedRenderTargetCount { get { return 0; } }
		public static bool supportsComputeShaders { get { return false; } }
		public static bool supportsImageEffects { get { return false; } }
		public static bool supportsRenderTextures { get { return false; } }
		public static bool supportsShadows { get { return false; } }
		public static int supportsStencil { get { return 0; } }
		public static bool supportsVertexPrograms { get { return false; } }

		static string MachineID()
		{
			try
			{
				string id = File.ReadAllText("/etc/machine-id").Trim();
				if (id.Length > 0) return id;
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }
			return Environment.MachineName;
		}
	}

	/// <summary>Saved values, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void Save() { }

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }

		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>A blank placeholder clip: it has a name and no samples.</summary>
	public class AudioClip : Object
	{
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name };
		}
	}

	/// <summary>Plays nothing: each one-shot is recorded in the engine log.</summary>
	public class AudioSource : Behaviour
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (!mute && clip != null) Engine.Print(string.Format(CultureInfo.InvariantCulture, "[sound] {0} (volume {1:0.##})", clip.name, volumeScale));
		}
	}
}
