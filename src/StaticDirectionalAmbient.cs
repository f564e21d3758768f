/*
 * Records a static renderer's highest-Level volume, with -1 meaning none, and the layer to restore
 * after volume passes.
 */
using UnityEngine;

public class StaticDirectionalAmbient : MonoBehaviour
{
	public int originalLayer;
	public AmbientVolume HighestVolume;
	public int highestLevel = -1;

	public void SetSecLayer(int layer)
	{
		originalLayer = gameObject.layer;
		gameObject.layer = layer;
	}

	public void AddToVolume()
	{
		if (highestLevel >= 0)
		{
			HighestVolume.assignedObjects.Add(this);
		}
	}
}
