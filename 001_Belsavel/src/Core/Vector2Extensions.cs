using UnityEngine;

namespace Belsavel.Core
{
	public static class Vector2Extensions
	{
		/// <summary>
		/// x and y swapped (a resolution seen in the other orientation).
		/// </summary>
		public static Vector2 FlipXY(this Vector2 vector)
		{
			return new Vector2(vector.y, vector.x);
		}
	}
}
