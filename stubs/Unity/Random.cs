// Stand-in for UnityEngine.Random (the Unity engine).
namespace UnityEngine
{
	public static partial class Random
	{
		static System.Random _random = new System.Random();

		public static void InitState(int seed)
		{
			_random = new System.Random(seed);
		}

		public static float value
		{
			get { return (float)_random.NextDouble(); }
		}

		/// <summary>Integer range: min inclusive, max exclusive (min when max is not above it).</summary>
		public static int Range(int min, int max)
		{
			return max > min ? _random.Next(min, max) : min;
		}

		/// <summary>Float range: both ends inclusive.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)_random.NextDouble() * (max - min);
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				float angle = Range(0f, 2f * Mathf.PI);
				float radius = Mathf.Sqrt(value);
				return new Vector2(Mathf.Cos(angle) * radius, Mathf.Sin(angle) * radius);
			}
		}
	}
}
