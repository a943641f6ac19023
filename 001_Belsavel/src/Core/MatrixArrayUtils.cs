namespace Belsavel.Core
{
	/// <summary>
	/// Where an element of a width x height grid stored column by column (index = x * height + y,
	/// as the bingo card stores its tiles) lands when the grid is turned clockwise or mirrored. A
	/// turn by 90 or 270 gives a height x width grid, indexed the same way.
	/// </summary>
	public static class MatrixArrayUtils
	{
		public static int GetRotatedIndexBy90(int index, int width, int height)
		{
			int x = index / height;
			int y = index % height;
			// (x, y) goes to (height - 1 - y, x) in a grid that is height wide and width high.
			return (height - 1 - y) * width + x;
		}

		public static int GetRotatedIndexBy180(int index, int width, int height)
		{
			int x = index / height;
			int y = index % height;
			return (width - 1 - x) * height + (height - 1 - y);
		}

		public static int GetRotatedIndexBy270(int index, int width, int height)
		{
			int x = index / height;
			int y = index % height;
			// (x, y) goes to (y, width - 1 - x) in a grid that is height wide and width high.
			return y * width + (width - 1 - x);
		}

		/// <summary>
		/// Mirrors the columns: the first column swaps with the last.
		/// </summary>
		public static int GetColumnMirroredIndex(int index, int width, int height)
		{
			int x = index / height;
			int y = index % height;
			return (width - 1 - x) * height + y;
		}
	}
}
