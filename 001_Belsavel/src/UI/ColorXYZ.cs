/*
 * Converts between sRGB colours and CIE XYZ. ToXYZ linearises each channel and applies the
 * sRGB-to-XYZ matrix. FromXYZ applies the inverse matrix and re-encodes the channels.
 * LerpUnclamped blends in XYZ, and ColorCIELab reuses the two internal conversions.
 */
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Colour blending in CIE XYZ (sRGB colours, D65 white).
	/// </summary>
	public static class ColorXYZ
	{
		public static Color LerpUnclamped(Color from, Color to, float t)
		{
			Color color = FromXYZ(Vector3.LerpUnclamped(ToXYZ(from), ToXYZ(to), t));
			color.a = from.a + (to.a - from.a) * t;
			return color;
		}

		internal static Vector3 ToXYZ(Color color)
		{
			float r = ToLinear(color.r);
			float g = ToLinear(color.g);
			float b = ToLinear(color.b);
			return new Vector3(
				0.4124564f * r + 0.3575761f * g + 0.1804375f * b,
				0.2126729f * r + 0.7151522f * g + 0.0721750f * b,
				0.0193339f * r + 0.1191920f * g + 0.9503041f * b);
		}

		internal static Color FromXYZ(Vector3 xyz)
		{
			return new Color(
				FromLinear(3.2404542f * xyz.x - 1.5371385f * xyz.y - 0.4985314f * xyz.z),
				FromLinear(-0.9692660f * xyz.x + 1.8760108f * xyz.y + 0.0415560f * xyz.z),
				FromLinear(0.0556434f * xyz.x - 0.2040259f * xyz.y + 1.0572252f * xyz.z));
		}

		private static float ToLinear(float channel)
		{
			// Example: 0.5 becomes (0.555 / 1.055)^2.4, about 0.214, while values at or below
			// 0.04045 take the straight 1/12.92 segment.
			return channel <= 0.04045f ? channel / 12.92f : Mathf.Pow((channel + 0.055f) / 1.055f, 2.4f);
		}

		private static float FromLinear(float channel)
		{
			// Nothing is clamped, so an XYZ point outside the sRGB range gives channels below 0 or
			// above 1.
			if (channel <= 0.0031308f)
			{
				return channel * 12.92f;
			}
			return 1.055f * Mathf.Pow(channel, 1f / 2.4f) - 0.055f;
		}
	}
}
