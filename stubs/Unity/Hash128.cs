// Stand-in for UnityEngine.Hash128 (the Unity engine): 128 bits written as 32 hex digits.
using System;
using System.Globalization;

namespace UnityEngine
{
	[Serializable]
	public partial struct Hash128 : IEquatable<Hash128>
	{
		uint _u0, _u1, _u2, _u3;

		public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3)
		{
			_u0 = u32_0;
			_u1 = u32_1;
			_u2 = u32_2;
			_u3 = u32_3;
		}

		public bool isValid
		{
			get { return (_u0 | _u1 | _u2 | _u3) != 0; }
		}

		/// <summary>Reads up to 32 hex digits (missing ones are zero); the result is all zero when they are not hex.</summary>
		public static Hash128 Parse(string hashString)
		{
			string hex = (hashString ?? "").Trim().PadRight(32, '0');
			uint[] parts = new uint[4];
			for (int i = 0; i < 4; i++)
				if (!uint.TryParse(hex.Substring(i * 8, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parts[i]))
					return default(Hash128);
			return new Hash128(parts[0], parts[1], parts[2], parts[3]);
		}

		public override string ToString()
		{
			return _u0.ToString("x8") + _u1.ToString("x8") + _u2.ToString("x8") + _u3.ToString("x8");
		}

		public bool Equals(Hash128 other) { return _u0 == other._u0 && _u1 == other._u1 && _u2 == other._u2 && _u3 == other._u3; }
		public override bool Equals(object other) { return other is Hash128 && Equals((Hash128)other); }
		public override int GetHashCode() { return (int)(_u0 ^ _u1 ^ _u2 ^ _u3); }
		public static bool operator ==(Hash128 a, Hash128 b) { return a.Equals(b); }
		public static bool operator !=(Hash128 a, Hash128 b) { return !a.Equals(b); }
	}
}
