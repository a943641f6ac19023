/*
 * Integer 2D value type with component-wise addition and subtraction, value equality shared by ==,
 * both Equals overloads and the hash, and a ToString such as "(3, -1)".
 */
using System;

namespace Belsavel.Core
{
	/// <summary>
	/// A grid position or offset with integer coordinates; compares by value.
	/// </summary>
	public struct IntVector2 : IEquatable<IntVector2>
	{
		public static readonly IntVector2 Zero = new IntVector2(0, 0);

		public int x;
		public int y;

		public IntVector2(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		public static IntVector2 Of(int x, int y)
		{
			return new IntVector2(x, y);
		}

		public static IntVector2 operator +(IntVector2 a, IntVector2 b)
		{
			return new IntVector2(a.x + b.x, a.y + b.y);
		}

		public static IntVector2 operator -(IntVector2 a, IntVector2 b)
		{
			return new IntVector2(a.x - b.x, a.y - b.y);
		}

		public static bool operator ==(IntVector2 a, IntVector2 b)
		{
			return a.x == b.x && a.y == b.y;
		}

		public static bool operator !=(IntVector2 a, IntVector2 b)
		{
			return !(a == b);
		}

		public bool Equals(IntVector2 other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			// Returns false for null and for any boxed type other than IntVector2.
			return obj is IntVector2 && this == (IntVector2)obj;
		}

		public override int GetHashCode()
		{
			// Equal vectors give equal hashes; for example (1, 2) gives 397 ^ 2 = 399. The
			// multiplication wraps on overflow in the default unchecked context.
			return (x * 397) ^ y;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ")";
		}
	}
}
