using UnityEngine;

/// <summary>
/// The level's waves of zombies; the menus show the current wave.
/// </summary>
public class ZombieManager : MonoBehaviour
{
	// Zero-based wave of the current run
	public static int nWave;

	void Start()
	{
		nWave = 0;
	}
}
