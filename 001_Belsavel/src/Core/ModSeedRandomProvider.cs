namespace Belsavel.Core
{
	/// <summary>
	/// A "random" source that is the seed itself taken modulo the range, so the same seed always
	/// gives the same pick (max is excluded).
	/// </summary>
	public class ModSeedRandomProvider : IRandomProvider
	{
		private const int kFloatSteps = 10000;

		private int _seed;

		public void SetSeed(int seed)
		{
			_seed = seed;
		}

		public int GetRandomIntegerInRange(int min, int max)
		{
			if (max <= min)
			{
				return min;
			}
			return min + (int)Mod(_seed, (long)max - min);
		}

		public float GetRandomFloatInRange(float min, float max)
		{
			return min + (max - min) * Mod(_seed, kFloatSteps) / kFloatSteps;
		}

		private static long Mod(long value, long range)
		{
			long result = value % range;
			return result < 0 ? result + range : result;
		}
	}
}
