namespace Belsavel.Core
{
	public static class MathUtils
	{
		/// <summary>
		/// value kept within [min, max].
		/// </summary>
		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}
	}
}
