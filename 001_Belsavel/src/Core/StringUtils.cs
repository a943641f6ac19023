using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Belsavel.Core
{
	public static class StringUtils
	{
		static readonly Regex _codePoint = new Regex(@"\\u([0-9a-fA-F]{4})|\\U([0-9a-fA-F]{8})");

		/// <summary>
		/// Turns the escaped code points of a text ("\u2764", "\U0001F600") into the characters they
		/// name; "\uD83D\uDE00" (a surrogate pair written out) becomes the one character too.
		/// </summary>
		public static string ConvertUnicodePointToUTF8(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			return _codePoint.Replace(text, match =>
			{
				string hex = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
				int codePoint = int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				if (codePoint >= 0xD800 && codePoint <= 0xDFFF)
				{
					return ((char)codePoint).ToString();
				}
				if (codePoint > 0x10FFFF)
				{
					return match.Value;
				}
				return char.ConvertFromUtf32(codePoint);
			});
		}

		/// <summary>1 -> "1st", 2 -> "2nd", 3 -> "3rd", 11 -> "11th", 22 -> "22nd".</summary>
		public static string GetOrdinalNumber(this int number)
		{
			int lastTwo = Math.Abs(number) % 100;
			string suffix = "th";
			if (lastTwo < 11 || lastTwo > 13)
			{
				switch (lastTwo % 10)
				{
					case 1: suffix = "st"; break;
					case 2: suffix = "nd"; break;
					case 3: suffix = "rd"; break;
				}
			}
			return number.ToString(CultureInfo.InvariantCulture) + suffix;
		}
	}
}
