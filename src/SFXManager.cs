using UnityEngine;

/// <summary>
/// Plays the interface sounds and mutes the level's ambient and heart-and-breathing sources. The
/// clips are blank placeholders: the game's sound files are not part of this code.
/// </summary>
public class SFXManager : MonoBehaviour
{
	public enum eSFX
	{
		UI_Button = 0,
		UI_Back_To_Screen,
		UI_Move_To_Screen,
		UI_Load_Scene,
		UI_Dialog_Start,
		UI_Dialog_OK,
		UI_Dialog_Cancel,
		UI_Toggle_Button_On,
		UI_Toggle_Button_Off,
		UI_Window_Scroll,
		UI_Window_Locked,
		UI_Msg_Scene_Success,
		UI_Msg_Scene_Failed,
		Total
	};

	// Level sources, set in the scene
	public AudioSource ambientAS;
	public AudioSource heartAS;

	// The camera's source, where the interface sounds play
	public static AudioSource cameraAS;
	private static AudioSource sAmbientAS;
	private static AudioSource sHeartAS;
	private static AudioClip[] clips;

	void Awake()
	{
		clips = new AudioClip[(int)eSFX.Total];
		for (int i = 0; i < clips.Length; i++)
			clips[i] = AudioClip.Create(((eSFX)i).ToString(), 1, 1, 44100, false);
	}

	void Start()
	{
		cameraAS = Camera.main.GetComponent<AudioSource>();
		sAmbientAS = ambientAS;
		sHeartAS = heartAS;
		MuteAmbient(!GameManager.settings.bAmbientSound);
		MuteHeartAndBreathing(!GameManager.settings.bHeartAndBreathing);
	}

	public static void PutSound(eSFX id, AudioSource source)
	{
		if (source != null)
			source.PlayOneShot(clips[(int)id], GameManager.settings.soundVolume);
	}

	public static void MuteAmbient(bool flag)
	{
		if (sAmbientAS != null)
			sAmbientAS.mute = flag;
	}

	public static void MuteHeartAndBreathing(bool flag)
	{
		if (sHeartAS != null)
			sHeartAS.mute = flag;
	}
}
