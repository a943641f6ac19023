/*
 * Blends colours in hue, saturation and value. ToHSV gives a hue from 0 to 1. LerpUnclamped blends
 * the three components, moving the hue by its shorter signed difference, and FromHSV turns the
 * result back into RGB. Alpha is blended linearly.
 */
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Colour blending in hue, saturation and value; the hue takes the short way round.
	/// </summary>
	public static class ColorHSV
	{
		public static Color LerpUnclamped(Color from, Color to, float t)
		{
			Vector3 a = ToHSV(from);
			Vector3 b = ToHSV(to);

			// A grey has no hue of its own: it takes the other colour's.
			if (a.y <= 0f)
			{
				a.x = b.x;
			}
			if (b.y <= 0f)
			{
				b.x = a.x;
			}

			// Example: from hue 0.9 to hue 0.1 the raw difference is -0.8, which becomes 0.2. At t
			// = 0.5 the hue is 1.0, which wraps to 0, so the blend passes through red rather than
			// green.
			float hueDelta = b.x - a.x;
			if (hueDelta > 0.5f)
			{
				hueDelta -= 1f;
			}
			else if (hueDelta < -0.5f)
			{
				hueDelta += 1f;
			}

			float hue = a.x + hueDelta * t;
			// Wrapping keeps the hue in 0 to 1 even when t lies outside 0 to 1.
			hue -= Mathf.Floor(hue);
			Color color = FromHSV(hue, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
			color.a = from.a + (to.a - from.a) * t;
			return color;
		}

		/// <summary>
		/// Hue (0 to 1), saturation and value.
		/// </summary>
		private static Vector3 ToHSV(Color color)
		{
			float max = Mathf.Max(color.r, Mathf.Max(color.g, color.b));
			float min = Mathf.Min(color.r, Mathf.Min(color.g, color.b));
			float delta = max - min;
			float hue = 0f;
			if (delta > 0f)
			{
				if (max == color.r)
				{
					// A red maximum can give a negative hue here, for example when blue is above
					// green; the floor at 930 wraps it into range.
					hue = (color.g - color.b) / delta;
				}
				else if (max == color.g)
				{
					hue = 2f + (color.b - color.r) / delta;
				}
				else
				{
					hue = 4f + (color.r - color.g) / delta;
				}
				hue /= 6f;
				hue -= Mathf.Floor(hue);
			}
			// Black has a maximum of 0, so its saturation is set to 0 instead of dividing by zero.
			return new Vector3(hue, max > 0f ? delta / max : 0f, max);
		}

		private static Color FromHSV(float hue, float saturation, float value)
		{
			float h = hue * 6f;
			// The % 6 sends a sector of 6 back to 0, the red sector.
			int sector = Mathf.FloorToInt(h) % 6;
			float f = h - Mathf.Floor(h);
			float p = value * (1f - saturation);
			float q = value * (1f - saturation * f);
			float u = value * (1f - saturation * (1f - f));
			switch (sector)
			{
				case 0: return new Color(value, u, p);
				case 1: return new Color(q, value, p);
				case 2: return new Color(p, value, u);
				case 3: return new Color(p, q, value);
				case 4: return new Color(u, p, value);
				default: return new Color(value, p, q);
			}
		}
	}
}
