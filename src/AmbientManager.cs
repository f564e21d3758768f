/*
 * Gives each ambient volume its own spherical-harmonic ambient through extra render passes. In
 * play mode, Start adds a StaticDirectionalAmbient to each static renderer and binds it once to a
 * volume. It adds a DynamicDirectionalAmbient to each moving renderer, which calls GetVolume every
 * frame. OnPreCull hides every volume member on SecondLayer for the main pass. OnPostRender then
 * draws each volume's members over that image, one camera render per volume, with that volume's
 * coefficients loaded.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class AmbientManager : MonoBehaviour
{
	AmbientVolume[] volumes;

	public bool NoVolumes;

	CameraClearFlags originalClearFlags;

	int originalLayers;
	DirectionalAmbient da;
	/// <summary>
	/// 0 during the camera's own render and i + 1 while volume i is drawn, so the nested
	/// camera.Render calls skip the work in these callbacks.
	/// </summary>
	int state;
	public int SecondLayer = 31;

	// Use this for initialization
	void Start()
	{
		if (Application.isPlaying)
		{
			originalLayers = camera.cullingMask;

			if (!NoVolumes)
			{
				//// find directional ambient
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

				if (volumes == null)
				{
					//// find all direction volumes
					var tv = FindObjectsOfType(typeof (AmbientVolume)) as AmbientVolume[];
					volumes = tv;

					//// Process static objects
					var all_renderers = FindObjectsOfType(typeof (GameObject)) as GameObject[];
					var a = new List<GameObject>();

					////INitialise bounds
					for (int i = 0; i < tv.Length; i++)
					{
						// CalculateBounds relies on the center and scale that RecalcBounds derives
						// from the extents, so RecalcBounds must run first.
						tv[i].RecalcBounds();
						tv[i].CalculateBounds();
					}

					for (int i = 0; i < all_renderers.Length; i++)
					{
						var go = all_renderers[i];

						if (go.isStatic)
						{
							//// Mesh renderers
							var meshr = go.GetComponent<MeshRenderer>();
							if (meshr != null)
							{
								a.Add(go);
								go.AddComponent<StaticDirectionalAmbient>();
							}
							else
							{
								//// Skinned mesh renderers
								var meshr2 = go.GetComponent<SkinnedMeshRenderer>();
								if (meshr2 != null)
								{
									a.Add(go);
									go.AddComponent<StaticDirectionalAmbient>();
								}
							}
						}
						else
						{
							//// Mesh renderers
							var meshr = go.GetComponent<MeshRenderer>();
							if (meshr != null)
							{
								AddObject(go);
							}
							else
							{
								var meshr2 = go.GetComponent<SkinnedMeshRenderer>();
								if (meshr2 != null)
								{
									AddObject(go);
								}
							}
						}
					}

					// A DAVolumeSelector target overrides the bounds test. Removing the object
					// keeps AssignRenderers from reassigning it, and i-- avoids skipping the
					// element that shifts into slot i.
					for (int i = 0; i < a.Count; i++)
					{
						var dav = a[i].GetComponent<DAVolumeSelector>();
						if (dav != null && dav.Volume != null)
						{
							var vol = dav.Volume.GetComponent<AmbientVolume>();
							if (vol != null)
							{
								vol.assignedObjects.Add(a[i].GetComponent<StaticDirectionalAmbient>());
								a.RemoveAt(i);
								i--;
							}
						}
					}

					for (int i = 0; i < volumes.Length; i++)
					{
						volumes[i].AssignRenderers(a);
					}


					// Objects that no volume intersected keep highestLevel -1 and join no volume.
					for (int i = 0; i < a.Count; i++)
					{
						a[i].GetComponent<StaticDirectionalAmbient>().AddToVolume();
					}
				}
			}
		}
	}

	void Update()
	{
		var aa = RenderSettings.ambientLight;
		// Half the reciprocal of each ambient channel, e.g. red 0.25 gives 0.5 / 0.25 = 2; w stays
		// 0.
		var v = new Vector4(1.0f/aa.r*0.5f, 1.0f/aa.g*0.5f, 1.0f/aa.b*0.5f);
		Shader.SetGlobalVector("_AOAmbientMul", v);
	}

	void OnPreCull()
	{
		if (Application.isPlaying)
		{
			if (!NoVolumes)
			{
				if (volumes.Length > 0)
				{
					if (state == 0)
					{
						SetVolumesCoefficients();

						// Saved here because OnPostRender clears nothing until the last volume
						// pass restores this value.
						originalClearFlags = camera.clearFlags;

						for (int i = 0; i < volumes.Length; i++)
						{
							volumes[i].SetSecondaryLayer(SecondLayer);
						}

						// Everything on SecondLayer is left out of the main pass, as are the layers the
						// camera itself leaves out.
						camera.cullingMask = originalLayers & ~(1 << SecondLayer);
					}
				}
			}
		}
	}

	void OnPostRender()
	{
		if (Application.isPlaying)
		{
			if (!NoVolumes)
			{
				if (volumes.Length > 0)
				{
					if (state == 0)
					{
						camera.cullingMask = (1 << SecondLayer);
						camera.clearFlags = CameraClearFlags.Nothing;

						// Reset all the layers
						for (int i = 0; i < volumes.Length; i++)
						{
							// All members were moved to SecondLayer in OnPreCull; restoring them
							// first lets each pass below show only one volume's members.
							volumes[i].SetOriginalLayer();
						}

						for (int i = 0; i < volumes.Length; i++)
						{
							state = i + 1;
							volumes[i].SetSecondaryLayer(SecondLayer);
							volumes[i].SetVolumesCoefficients();

							camera.Render();

							volumes[i].SetOriginalLayer();

							if (i == volumes.Length - 1)
							{
								camera.clearFlags = originalClearFlags;
								state = 0;
								camera.cullingMask = originalLayers & (~(1 << SecondLayer));
							}
						}
					}
				}
			}
		}
	}

	public void AddObject(GameObject go)
	{
		var dda = go.AddComponent<DynamicDirectionalAmbient>();
		dda.AmbientManager = this;
	}

	/// <summary>
	/// Returns the highest-Level volume that intersects b, or null. The previous volume is kept
	/// while it still intersects, and only a strictly higher Level replaces it. For example, if
	/// previous is Level 1 and still hit, and other volumes of Level 1 and 2 are hit, the Level 2
	/// one is returned.
	/// </summary>
	public AmbientVolume GetVolume(Bounds b, AmbientVolume previousVolume)
	{
		var level = -1;
		AmbientVolume selectedVolume = null;

		if (previousVolume != null)
		{
			if (b.Intersects(previousVolume.bounds))
			{
				level = previousVolume.Level;
				selectedVolume = previousVolume;
			}
		}

		for (int i = 0; i < volumes.Length; i++)
		{
			if (volumes[i].Level > level)
			{
				if (b.Intersects(volumes[i].bounds))
				{
					selectedVolume = volumes[i];
					level = selectedVolume.Level;
				}
			}
		}

		return selectedVolume;
	}

	void SetVolumesCoefficients()
	{
		da.SetSHValues();
	}
}
