using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
	/// <summary>
	/// The localized strings of the "AppStrings" context data, by key.
	/// </summary>
	public class AppStrings : GameContextModel<AppStringsMessage, AppStrings>
	{
		/// <summary>
		/// The string for key, formatted with args when there are any; the key itself when the data
		/// lacks it.
		/// </summary>
		public string StringForKey(string key, params object[] args)
		{
			string value;
			if (key == null || Data == null || Data.data == null || !Data.data.TryGetValue(key, out value))
				return key;
			return args.Length > 0 ? string.Format(value, args) : value;
		}
	}
}
