/*
 * Keeps a moving renderer in the volume that GetVolume picks for it, moving its entry between
 * volume lists each frame the renderer is visible.
 */
using UnityEngine;

public class DynamicDirectionalAmbient : MonoBehaviour
{
	public AmbientManager AmbientManager;
	DirectionalAmbient da;
	AmbientVolume previous;
	Bounds b;
	Transform trans;

	bool initialised;
	bool skinned;
	int id;

	public int originalLayer;

	SkinnedMeshRenderer sr;

	void Start()
	{
		trans = transform;

		var mr = GetComponent<MeshRenderer>();
		if (mr != null)
		{
			b = mr.bounds;
			// Bounds are stored relative to the position, so later frames move them with the
			// object but keep the starting size.
			b.center -= transform.position;
			initialised = true;
			id = GetInstanceID();
		}
		else
		{
			var mr2 = GetComponent<SkinnedMeshRenderer>();

			if (mr2 != null)
			{
				skinned = true;
				initialised = true;
				sr = mr2;
				id = GetInstanceID();
			}
		}
	}

	public void SetSecLayer(int layer)
	{
		originalLayer = gameObject.layer;
		gameObject.layer = layer;
	}

	// Update is called once per frame
	void LateUpdate()
	{
		// Retries setup each frame until a mesh or skinned renderer is found.
		if (!initialised)
		{
			var meshr = GetComponent<MeshRenderer>();
			if (meshr != null)
			{
				b = meshr.bounds;
				b.center -= transform.position;
				initialised = true;
				id = GetInstanceID();
			}
			else
			{
				var mr2 = GetComponent<SkinnedMeshRenderer>();

				if (mr2 != null)
				{
					skinned = true;
					initialised = true;
					sr = mr2;
					id = GetInstanceID();
				}
			}
		}

		// Unseen objects keep their last volume. The entry is removed and re-added even when the
		// volume is unchanged.
		if (renderer.isVisible && initialised)
		{
			var vol = AmbientManager.GetVolume(skinned ? sr.bounds : new Bounds(b.center + trans.position, b.size), previous);

			if (previous != null)
			{
				previous.RemoveObject(id);
			}

			if (vol != null)
			{
				vol.AddObject(id, this);
			}
			previous = vol;
		}
	}

	void OnDestroy()
	{
		// A destroyed object leaves its volume's list.
		if (previous != null)
		{
			previous.RemoveObject(id);
		}
	}
}
