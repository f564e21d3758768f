using UnityEngine;

/// <summary>
/// A component in each scene: which scene it is and its chapter.
/// </summary>
public class SceneData : MonoBehaviour
{
	public enum eScene
	{
		Scene_I = 0,
		Scene_II,
		Scene_III,
		Scene_IV,
		Scene_V,
		Scene_VI,
		Scene_VII,
		Scene_VIII,
		Scene_IX,
		Scene_X,
		Scene_XI,
		Scene_XII,
		Scene_XIII,
		Scene_XIV,
		Scene_XV,
		Scene_XVI,
		Scene_XVII,
		Scene_XVIII,
		Scene_XIX,
		Scene_XX,
		Scene_XXI,
		Scene_XXII,
		Scene_XXIII,
		Scene_XXIV,
		Scene_XXV,
		Sandbox,
		Camp,
		MainMenu
	};

	public eScene scene;
	// 0..4
	public int chapter;
}
