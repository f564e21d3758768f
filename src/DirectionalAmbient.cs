/*
 * Computes nine-term RGB spherical-harmonic ambient coefficients from a flat color, a list of
 * directional lights or a cubemap, and uploads them as global shader vectors. SetCoefficients
 * zeroes the array and accumulates light in term-major order (term*3 + channel). It then
 * optionally normalizes, regroups the values channel-major (channel*9 + term) and packs them for
 * the shader. SetSHValues re-sends the cached array, which lets the manager and volumes swap
 * ambient sets between render passes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class DirectionalAmbient : MonoBehaviour
{
	public AmbientType type;

	public Color flatAmbient;

	public Cubemap cubemap;

	public float multiplier = 1.0f;

	[SerializeField]
	float[] coefficients;

	public List<TLight> lights;

	public bool normalize;

	public bool normalizeRGB;

	// Use this for initialization
	void Start()
	{
		// Start fills the array and uploads it once, in edit mode as well, since the class runs in
		// edit mode.
		if (coefficients == null)
		{
			coefficients = new float[27];
		}

		SetCoefficients();
	}

	// Update is called once per frame
	void Update()
	{
		// Only guarantees that the array exists; changed settings take effect when SetCoefficients
		// runs again.
		if (coefficients == null)
		{
			coefficients = new float[27];
		}
	}

	public void SetCoefficients()
	{
		// Arrays longer than 27 are kept here, but the regrouping below keeps only the first 27
		// values.
		if (coefficients == null || coefficients.Length < 27)
		{
			coefficients = new float[27];
		}

		for (int i = 0; i < coefficients.Length; i++)
		{
			coefficients[i] = 0;
		}

		if (type == AmbientType.Flat)
		{
			AddSHAmbientLight(flatAmbient*multiplier, coefficients);
		}
		else if (type == AmbientType.MultiDirectional)
		{
			for (int i = 0; i < lights.Count; i++)
			{
				// Each light's forward axis is rotated first by its own rotation, then by this
				// object's local rotation.
				AddSHDirectionalLight(lights[i].c, transform.localRotation*lights[i].rot*new Vector3(0, 0, 1), multiplier*lights[i].intensity, coefficients);
			}
		}
		else if (type == AmbientType.Cubemap)
		{
			if (cubemap != null)
			{
				var f = CubemapFace.NegativeX;
				// Every texel gets equal weight, and with 4/24 each face sums to multiplier / 6,
				// so all six faces add up to multiplier. A 64x64 face gives multiplier / 24576 per
				// texel.
				var weight = 1.0f/(cubemap.height*cubemap.width)*multiplier* (4.0f/24.0f);

				for (int y = 0; y < cubemap.height; y++)
				{
					for (int x = 0; x < cubemap.width; x++)
					{
						var uvx = (float) x/cubemap.width;
						var uvy = (float) y/cubemap.height;

						// Maps texel indices to [-1, 1): for width 4, x = 0..3 gives -1, -0.5, 0
						// and 0.5.
						uvy = uvy*2 - 1;
						uvx = uvx*2 - 1;

						// The face axis is fixed at -1 and the other two components come from the
						// texel position; the result is normalized to a unit direction.
						var v = new Vector3(-1.0f, -uvx, -uvy);
						v.Normalize();

						var c = cubemap.GetPixel(f, x, y);

						AddSHDirectionalLight(c, v, weight, coefficients);
					}
				}

				f = CubemapFace.PositiveX;

				for (int y = 0; y < cubemap.height; y++)
				{
					for (int x = 0; x < cubemap.width; x++)
					{
						var uvx = (float) x/cubemap.width;
						var uvy = (float) y/cubemap.height;

						uvy = uvy*2 - 1;
						uvx = uvx*2 - 1;

						var v = new Vector3(1.0f, -uvx, -uvy);
						v.Normalize();

						var c = cubemap.GetPixel(f, x, y);

						AddSHDirectionalLight(c, v, weight, coefficients);
					}
				}

				f = CubemapFace.NegativeY;

				for (int y = 0; y < cubemap.height; y++)
				{
					for (int x = 0; x < cubemap.width; x++)
					{
						var uvx = (float) x/cubemap.width;
						var uvy = (float) y/cubemap.height;

						uvy = uvy*2 - 1;
						uvx = uvx*2 - 1;

						var v = new Vector3(-uvx, -1.0f, -uvy);
						v.Normalize();

						var c = cubemap.GetPixel(f, x, y);

						AddSHDirectionalLight(c, v, weight, coefficients);
					}
				}

				f = CubemapFace.PositiveY;

				for (int y = 0; y < cubemap.height; y++)
				{
					for (int x = 0; x < cubemap.width; x++)
					{
						var uvx = (float) x/cubemap.width;
						var uvy = (float) y/cubemap.height;

						uvy = uvy*2 - 1;
						uvx = uvx*2 - 1;

						var v = new Vector3(-uvx, 1.0f, -uvy);
						v.Normalize();

						var c = cubemap.GetPixel(f, x, y);

						AddSHDirectionalLight(c, v, weight, coefficients);
					}
				}

				f = CubemapFace.NegativeZ;

				for (int y = 0; y < cubemap.height; y++)
				{
					for (int x = 0; x < cubemap.width; x++)
					{
						var uvx = (float) x/cubemap.width;
						var uvy = (float) y/cubemap.height;

						uvy = uvy*2 - 1;
						uvx = uvx*2 - 1;

						var v = new Vector3(-uvx, -uvy, -1);
						v.Normalize();

						var c = cubemap.GetPixel(f, x, y);

						AddSHDirectionalLight(c, v, weight, coefficients);
					}
				}

				f = CubemapFace.PositiveZ;

				for (int y = 0; y < cubemap.height; y++)
				{
					for (int x = 0; x < cubemap.width; x++)
					{
						var uvx = (float) x/cubemap.width;
						var uvy = (float) y/cubemap.height;

						uvy = uvy*2 - 1;
						uvx = uvx*2 - 1;

						var v = new Vector3(-uvx, -uvy, 1);
						v.Normalize();

						var c = cubemap.GetPixel(f, x, y);

						AddSHDirectionalLight(c, v, weight, coefficients);
					}
				}
			}
		}

		// Each channel is divided by its own largest magnitude, which can change the color
		// balance.
		if (normalizeRGB && normalize)
		{
			var max_r = 0f;
			var max_g = 0f;
			var max_b = 0f;
			for (int i = 0; i < coefficients.Length; i += 3)
			{
				max_r = Mathf.Max(max_r, Mathf.Abs(coefficients[i]));
				max_g = Mathf.Max(max_g, Mathf.Abs(coefficients[i + 1]));
				max_b = Mathf.Max(max_b, Mathf.Abs(coefficients[i + 2]));
			}
			for (int i = 0; i < coefficients.Length; i += 3)
			{
				coefficients[i] /= max_r;
				coefficients[i + 1] /= max_g;
				coefficients[i + 2] /= max_b;
			}
		}

		// Regroups into channel-major order, e.g. blue of term 1 moves from index 5 to 2*9 + 1 =
		// 19.
		var nc = new List<float>();
		for (int c = 0; c < 3; c++)
		{
			for (int i = 0; i < 9; i++)
			{
				nc.Add(coefficients[i*3 + c]);
			}
		}

		coefficients = nc.ToArray();

		// A single shared maximum keeps the ratios between channels.
		if (normalize && !normalizeRGB)
		{
			float max = 0;
			for (int i = 0; i < coefficients.Length; i++)
			{
				max = Mathf.Max(max, Mathf.Abs(coefficients[i]));
			}

			for (int i = 0; i < coefficients.Length; i++)
			{
				coefficients[i] /= max;
			}
		}

		// Normalization cancels the earlier multiplier, so it is applied again here, leaving the
		// largest magnitude at 2 * multiplier.
		if (normalize)
		{
			for (int i = 0; i < coefficients.Length; i++)
			{
				coefficients[i] *= multiplier*2;
			}
		}

		SetSHShaderValues(coefficients);
	}

	void AddSHAmbientLight(Color color, float[] coefficients)
	{
		// Only the constant term (indices 0 to 2) changes; L0X works out to 2 * sqrt(pi), about
		// 3.545.
		float L0X = 2.0f*Mathf.PI*Mathf.Sqrt(1.0f/Mathf.PI);
		coefficients[0] += color.r*L0X;
		coefficients[1] += color.g*L0X;
		coefficients[2] += color.b*L0X;
	}

	//// Based on "An Efficient Representation for Irradiance Environmental Maps"
	void AddSHDirectionalLight(Color color, Vector3 direction, float intensity, float[] coefficients)
	{
		const float L00 = 0.2820948f;
		const float L11 = 0.48860252f;
		const float L10 = 1.0925485f;
		const float L20 = 0.9461747f;
		const float L21 = 0.54627424f;
		const float r3 = 1.0f/3.0f;

		// Term i of the direction lands in coefficients 3i to 3i + 2, for red, green and blue.
		var Ylm = new float[9];
		Ylm[0] = L00;
		Ylm[1] = -direction.y*L11;
		Ylm[2] = direction.z*L11;
		Ylm[3] = -direction.x*L11;
		Ylm[4] = direction.x*direction.y*L10;
		Ylm[5] = -direction.y*direction.z*L10;
		Ylm[6] = (direction.z*direction.z-r3)*L20; //// Simplified from [3z*z-1]/2
		Ylm[7] = -direction.x*direction.z*L10;
		Ylm[8] = (direction.x*direction.x-direction.y*direction.y)*L21; //// Simplified from [[x*x-y*y]/2

		const float k = 2.956793f;
		intensity *= 2.0f;
		var Lr = color.r*intensity*k;
		var Lg = color.g*intensity*k;
		var Lb = color.b*intensity*k;

		for (int i = 0; i < 9; i++)
		{
			var v = Ylm[i];
			coefficients[3*i] += v*Lr;
			coefficients[3*i + 1] += v*Lg;
			coefficients[3*i + 2] += v*Lb;
		}
	}

	/// <summary>
	/// Expects the channel-major layout. The A vectors pack the linear terms plus terms 0 and 6,
	/// the B vectors take terms 4 to 7, and C takes term 8 of each channel from indices 8, 17 and
	/// 26.
	/// </summary>
	void SetSHShaderValues(float[] coefficients)
	{
		Vector4[] shAr = new Vector4[3];
		for (int i = 0; i < shAr.Length; i++)
		{
			shAr[i] = new Vector4(0, 0, 0, 0);
		}

		var sq_pi = Mathf.Sqrt(Mathf.PI);

		var L00 = 1.0f/(2.0f*sq_pi);
		var L1 = Mathf.Sqrt(3.0f)/(3.0f*sq_pi);
		var L2 = Mathf.Sqrt(15.0f)/(8.0f*sq_pi);
		var L20 = Mathf.Sqrt(5.0f)/(16.0f*sq_pi);
		var L21_div4 = 0.5f*L2;

		for (int i = 0; i < 3; i++)
		{
			shAr[i].x = -L1*coefficients[i*9+3];
			shAr[i].y = -L1*coefficients[i*9+1];
			shAr[i].z = L1*coefficients[i*9+2];
			shAr[i].w = L00*coefficients[i*9+0] - L20*coefficients[i*9+6];
		}

		Shader.SetGlobalVector("xNunity_SHAr", shAr[0]);
		Shader.SetGlobalVector("xNunity_SHAg", shAr[1]);
		Shader.SetGlobalVector("xNunity_SHAb", shAr[2]);


		for (int i = 0; i < 3; i++)
		{
			shAr[i].x = L2*coefficients[i*9+4];
			shAr[i].y = -L2*coefficients[i*9+5];
			shAr[i].z = 3.0f*L20*coefficients[i*9+6];
			shAr[i].w = -L2*coefficients[i*9+7];
		}

		Shader.SetGlobalVector("xNunity_SHBr", shAr[0]);
		Shader.SetGlobalVector("xNunity_SHBg", shAr[1]);
		Shader.SetGlobalVector("xNunity_SHBb", shAr[2]);

		shAr[0].x = L21_div4*coefficients[8];
		shAr[0].y = L21_div4*coefficients[17];
		shAr[0].z = L21_div4*coefficients[26];
		shAr[0].w = 1.0f;
		Shader.SetGlobalVector("xNunity_SHC", shAr[0]);
	}

	/// <summary>
	/// Uses the cached array without recomputing it. Because the globals are shared, the latest
	/// call before a render decides what that render shows.
	/// </summary>
	public void SetSHValues()
	{
		SetSHShaderValues(coefficients);
	}
}
