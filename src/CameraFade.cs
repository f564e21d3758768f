using UnityEngine;

/// <summary>
/// Fades a full-screen colour in or out over real time, so it runs while the game is paused. It
/// makes its own object on first use, so its OnGUI comes after the scene's and draws on top.
/// </summary>
public class CameraFade : MonoBehaviour
{
	private static CameraFade instance;

	private Texture2D fadeTex;
	private Color fadeColor;
	private bool bFadeIn;
	private float timeStart;
	private float fadeTime;

	// fadeIn goes from the colour to the scene; otherwise from the scene to the colour
	public static void StartAlphaFade(Color color, bool fadeIn, float seconds)
	{
		if (!instance)
			instance = new GameObject("CameraFade").AddComponent<CameraFade>();
		instance.fadeColor = color;
		instance.bFadeIn = fadeIn;
		instance.timeStart = GameManager.GetRealtimeTime();
		instance.fadeTime = seconds;
	}

	void Awake()
	{
		fadeTex = new Texture2D(1, 1);
		fadeTex.name = "CameraFade";
		fadeTex.SetPixel(0, 0, Color.white);
		fadeTex.Apply();
	}

	void OnGUI()
	{
		float t = fadeTime > 0 ? Mathf.Clamp01(GameManager.RealtimePassed(timeStart) / fadeTime) : 1;
		float alpha = bFadeIn ? 1 - t : t;
		if (alpha <= 0) return;

		GUI.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, fadeColor.a * alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTex);
		GUI.color = Color.white;
	}
}
