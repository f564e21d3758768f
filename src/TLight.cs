/*
 * One serialized directional light (rotation, color, intensity), plus the ambient source choice
 * used by DirectionalAmbient.
 */
using System;
using UnityEngine;

[Serializable]
public class TLight
{
	[SerializeField]
	public Quaternion rot = Quaternion.identity;

	[SerializeField]
	public Color c = Color.magenta;

	[SerializeField]
	public float intensity = 1.0f;
}

public enum AmbientType
{
	Flat,
	MultiDirectional,
	Cubemap
};
