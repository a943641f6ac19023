/*
 * Wraps a display-info message and localizes its keys through the app strings model on every read.
 * Nothing is cached, so the text follows the current string data.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Title, subtitle and content lines of a game type intro, localized from the message keys.
	/// </summary>
	public class GameTypeDisplayInfo : IGameTypeDisplayInfo
	{
		private GameTypeDisplayInfoMessage _message;

		public GameTypeDisplayInfo() : this(new GameTypeDisplayInfoMessage())
		{
		}

		public GameTypeDisplayInfo(GameTypeDisplayInfoMessage message)
		{
			_message = message;
		}

		public string Title { get { return Localize(_message.titleKey); } }

		public string Subtitle { get { return Localize(_message.subtitleKey); } }

		public string[] Content
		{
			get
			{
				if (_message.contentKeys == null)
				{
					// A null key array gives an empty array, not null.
					return new string[0];
				}

				string[] content = new string[_message.contentKeys.Length];
				for (int i = 0; i < content.Length; i++)
				{
					content[i] = Localize(_message.contentKeys[i]);
				}
				return content;
			}
		}

		private static string Localize(string key)
		{
			// A null or empty key gives an empty string without a lookup.
			return string.IsNullOrEmpty(key) ? string.Empty : GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey(key);
		}
	}
}
