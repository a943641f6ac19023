using System;

namespace Belsavel.Core
{
	/// <summary>
	/// Uniform random numbers from System.Random (max is excluded); without SetSeed it is seeded
	/// from the clock.
	/// </summary>
	public class UniformlyDistributedRandomProvider : IRandomProvider
	{
		private Random _random = new Random();

		public void SetSeed(int seed)
		{
			_random = new Random(seed);
		}

		public int GetRandomIntegerInRange(int min, int max)
		{
			if (max <= min)
			{
				return min;
			}
			return _random.Next(min, max);
		}

		public float GetRandomFloatInRange(float min, float max)
		{
			return min + (max - min) * (float)_random.NextDouble();
		}
	}
}
