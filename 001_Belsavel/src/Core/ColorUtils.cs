using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Colours as the server sends them: one int packed as 0xRRGGBBAA.
	/// </summary>
	public static class ColorUtils
	{
		public static Color32 MakeFromPackedInt(int packed)
		{
			uint bits = unchecked((uint)packed);
			return new Color32((byte)(bits >> 24), (byte)(bits >> 16), (byte)(bits >> 8), (byte)bits);
		}
	}
}
