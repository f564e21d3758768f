/*
 * Defines a box-shaped ambient region with a priority Level and keeps the renderers it lights.
 * Static members come from AmbientManager.Start, either through AssignRenderers or a
 * DAVolumeSelector. Dynamic members are added and removed by DynamicDirectionalAmbient. The
 * manager moves members onto a secondary layer and back, and loads the child DirectionalAmbient's
 * coefficients before drawing them.
 */
using System.Collections.Generic;
using UnityEngine;

public class AmbientVolume : MonoBehaviour
{
	/// <summary>
	/// Shared by all volumes; when set, OnDrawGizmos draws every volume, not only the selected
	/// ones.
	/// </summary>
	public static bool ShowAllVolumes;
	DirectionalAmbient da;
	public int Level;

	public float negX = -1;
	public float negY = -1;
	public float negZ = -1;

	public float posX = 1;
	public float posY = 1;
	public float posZ = 1;
	public Vector3 scale;
	public Vector3 center = new Vector3(0, 0, 0);

	public Bounds bounds;
	public List<StaticDirectionalAmbient> assignedObjects;
	public List<DynamicDirectionalAmbient> dynamicObjects;

	void Start()
	{
		// Find the directional ambient according to the convention that it's put as a child
		for (int i = transform.childCount, j = 0; j < i; j++)
		{
			var gdo = transform.GetChild(j);
			var tda = gdo.GetComponent<DirectionalAmbient>();
			if (tda != null)
			{
				da = tda;
				break;
			}
		}
	}

	void OnDrawGizmosSelected()
	{
		RecalcBounds();

		var col = Gizmos.color;
		Gizmos.color = Color.white;
		Gizmos.DrawWireCube(transform.position + center, transform.lossyScale + scale);

		Gizmos.color = new Color(0.4f, 1, 0.4f, 0.5f);
		Gizmos.DrawCube(transform.position + center, transform.lossyScale + scale);
		Gizmos.color = col;
	}

	public void AssignRenderers(List<GameObject> objects)
	{
		// Existing static members, such as DAVolumeSelector picks, are kept, while the dynamic
		// list starts empty.
		assignedObjects = assignedObjects ?? new List<StaticDirectionalAmbient>();
		dynamicObjects = new List<DynamicDirectionalAmbient>();

		for (int i = 0; i < objects.Count; i++)
		{
			GameObject go = objects[i];

			var daa = go.GetComponent<StaticDirectionalAmbient>();

			// An object moves to this volume only for a strictly higher Level with intersecting
			// renderer bounds, so among equal Levels the first volume processed keeps it.
			if (daa.highestLevel < Level)
			{
				////Mesh renderers
				var meshr = go.GetComponent<MeshRenderer>();
				if (meshr != null)
				{
					if (meshr.bounds.Intersects(bounds))
					{
						daa.highestLevel = Level;
						daa.HighestVolume = this;
					}
				}
				else
				{
					////Skinned mesh renderers
					var meshr2 = go.GetComponent<SkinnedMeshRenderer>();
					if (meshr2 != null)
					{
						if (meshr2.bounds.Intersects(bounds))
						{
							daa.highestLevel = Level;
							daa.HighestVolume = this;
						}
					}
				}
			}
		}
	}

	public void AddObject(int id, DynamicDirectionalAmbient go)
	{
		dynamicObjects.Add(go);
	}

	/// <summary>
	/// Removes only the first entry with that instance ID.
	/// </summary>
	public void RemoveObject(int id)
	{
		for (int i = 0; i < dynamicObjects.Count; i++)
		{
			if (dynamicObjects[i].GetInstanceID() == id)
			{
				dynamicObjects.RemoveAt(i);
				break;
			}
		}
	}

	public void SetOriginalLayer()
	{
		if (assignedObjects != null)
		{
			for (int i = 0; i < assignedObjects.Count; i++)
			{
				assignedObjects[i].gameObject.layer = assignedObjects[i].originalLayer;
			}
		}

		if (dynamicObjects != null)
		{
			for (int i = 0; i < dynamicObjects.Count; i++)
			{
				dynamicObjects[i].gameObject.layer = dynamicObjects[i].originalLayer;
			}
		}
	}

	/// <summary>
	/// SetSecLayer records the current layer first, so SetOriginalLayer must run before the next
	/// call, or the secondary layer would be saved as the original.
	/// </summary>
	public void SetSecondaryLayer(int layer)
	{
		if (assignedObjects != null)
		{
			for (int i = 0; i < assignedObjects.Count; i++)
			{
				assignedObjects[i].SetSecLayer(layer);
			}
		}

		if (dynamicObjects != null)
		{
			for (int i = 0; i < dynamicObjects.Count; i++)
			{
				dynamicObjects[i].SetSecLayer(layer);
			}
		}
	}

	void OnDrawGizmos()
	{
		RecalcBounds();

		if (ShowAllVolumes)
		{
			var col = Gizmos.color;
			Gizmos.color = Color.white;
			Gizmos.DrawWireCube(transform.position + center, transform.lossyScale + scale);

			Gizmos.color = new Color(0.1f, 0.5f, 0.1f, 0.5f);
			Gizmos.DrawCube(transform.position + center, transform.lossyScale + scale);
			Gizmos.color = col;
		}
	}

	public void SetVolumesCoefficients()
	{
		da.SetSHValues();
	}

	/// <summary>
	/// The center offset is not rotated or scaled, and the size adds lossyScale to scale, so unit
	/// scale with default extents gives size 3 per axis.
	/// </summary>
	public void CalculateBounds()
	{
		var b = new Bounds(transform.position + center, transform.lossyScale + scale);
		bounds = b;
	}

	/// <summary>
	/// Center is the midpoint of each extent pair and scale is their span, clamped at 0: negX -1
	/// and posX 1 give width 1, center 0 and scale 2.
	/// </summary>
	public void RecalcBounds()
	{
		//// calculate
		var width = (posX - negX)*0.5f;
		var height = (posY - negY)*0.5f;
		var depth = (posZ - negZ)*0.5f;

		width = width > 0 ? width : 0;
		height = height > 0 ? height : 0;
		depth = depth > 0 ? depth : 0;

		center = new Vector3(-width + posX, -height + posY, -depth + posZ);

		scale = new Vector3(width, height, depth)*2;
	}
}
