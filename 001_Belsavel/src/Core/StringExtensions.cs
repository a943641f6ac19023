using System;

namespace Belsavel.Core
{
	public static class StringExtensions
	{
		/// <summary>
		/// True for an absolute http or https address; false for a file or sprite name.
		/// </summary>
		public static bool CheckValidURL(this string value)
		{
			Uri uri;
			return !string.IsNullOrEmpty(value)
				&& Uri.TryCreate(value, UriKind.Absolute, out uri)
				&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}
	}
}
