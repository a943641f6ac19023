/*
 * Blends colours in CIE L*a*b*. ToLab converts sRGB to XYZ through ColorXYZ, divides by the white
 * point and applies F. FromLab reverses each of those steps. LerpUnclamped blends the two L*a*b*
 * vectors and blends alpha linearly.
 */
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Colour blending in CIE L*a*b* (perceptually even steps; D65 white).
	/// </summary>
	public static class ColorCIELab
	{
		private static readonly Vector3 kWhite = new Vector3(0.95047f, 1f, 1.08883f);
		/// <summary>
		/// Below kEpsilon, F and InverseF switch to a straight-line segment for very dark values
		/// instead of the cube curve.
		/// </summary>
		private const float kEpsilon = 216f / 24389f;
		private const float kKappa = 24389f / 27f;

		public static Color LerpUnclamped(Color from, Color to, float t)
		{
			Color color = FromLab(Vector3.LerpUnclamped(ToLab(from), ToLab(to), t));
			color.a = from.a + (to.a - from.a) * t;
			return color;
		}

		private static Vector3 ToLab(Color color)
		{
			Vector3 xyz = ColorXYZ.ToXYZ(color);
			float fx = F(xyz.x / kWhite.x);
			float fy = F(xyz.y / kWhite.y);
			float fz = F(xyz.z / kWhite.z);
			// Example: white (1,1,1) gives XYZ close to kWhite, so each F is about 1 and the
			// result is about (100, 0, 0).
			return new Vector3(116f * fy - 16f, 500f * (fx - fy), 200f * (fy - fz));
		}

		private static Color FromLab(Vector3 lab)
		{
			float fy = (lab.x + 16f) / 116f;
			float fx = fy + lab.y / 500f;
			float fz = fy - lab.z / 200f;
			return ColorXYZ.FromXYZ(new Vector3(InverseF(fx) * kWhite.x, InverseF(fy) * kWhite.y, InverseF(fz) * kWhite.z));
		}

		private static float F(float value)
		{
			return value > kEpsilon ? Mathf.Pow(value, 1f / 3f) : (kKappa * value + 16f) / 116f;
		}

		private static float InverseF(float value)
		{
			float cube = value * value * value;
			// The branch is chosen on the cube, so it mirrors the kEpsilon test in F.
			return cube > kEpsilon ? cube : (116f * value - 16f) / kKappa;
		}
	}
}
