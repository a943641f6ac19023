namespace Belsavel.Core
{
	/// <summary>
	/// Single bits of an int mask (bit i is 1 &lt;&lt; i).
	/// </summary>
	public static class BitManipulationUtils
	{
		public static int SetBit(int mask, int index)
		{
			return mask | (1 << index);
		}

		public static bool GetBitValue(int mask, int index)
		{
			return (mask & (1 << index)) != 0;
		}
	}
}
