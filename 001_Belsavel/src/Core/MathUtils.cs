namespace Belsavel.Core
{
	public static class MathUtils
	{
		/// <summary>
		/// One text key for a pair, e.g. card 2, tile 7 gives "2:7".
		/// </summary>
		public static string GetKey(int first, int second)
		{
			return string.Format("{0}:{1}", first, second);
		}

		/// <summary>
		/// A deterministic 32-bit hash of the text under a seed (FNV-1a over the UTF-16 code units,
		/// seeded), so the same text and seed give the same value on every run. It may be negative.
		/// </summary>
		public static int ComputeHash(string text, int seed)
		{
			unchecked
			{
				uint hash = 2166136261u ^ (uint)seed;
				for (int i = 0; i < text.Length; i++)
				{
					hash = (hash ^ text[i]) * 16777619u;
				}
				return (int)hash;
			}
		}

		public static int Clamp(this int value, int min, int max)
		{
			if (value < min)
			{
				return min;
			}
			if (value > max)
			{
				return max;
			}
			return value;
		}

		/// <summary>The value brought into [min, max) by adding or taking away whole ranges.</summary>
		public static int Wrap(int value, int min, int max)
		{
			int range = max - min;
			int offset = (value - min) % range;
			return (offset < 0 ? offset + range : offset) + min;
		}
	}
}
