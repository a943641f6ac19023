namespace Belsavel.Game.Tutorials
{
	using Belsavel.Core;
	using Belsavel.Game.Bingo;
	using Belsavel.UI;
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// The game type intro screen: title, subtitle, the rules one line each, and the room's
	/// character (hidden when the data source names none).
	/// </summary>
	public class GameTypeIntroView : MonoBehaviour
	{
		[SerializeField]
		private FontController _title;
		[SerializeField]
		private FontController _subtitle;
		[SerializeField]
		private FontController _content;
		[SerializeField]
		private Image _characterImage;

		public void Configure(IGameTypeIntroViewDataSource dataSource)
		{
			_title.text = dataSource.Title;
			_subtitle.text = dataSource.Subtitle;
			_content.text = dataSource.Content != null ? string.Join("\n", dataSource.Content) : string.Empty;

			if (!string.IsNullOrEmpty(dataSource.CharacterImageName))
			{
				_characterImage.enabled = true;
				_characterImage.AsyncLoadSprite(dataSource.CharacterImageName);
			}
			else
			{
				_characterImage.enabled = false;
			}
		}
	}

	/// <summary>
	/// Settings for the intro screen of a game type.
	/// </summary>
	public struct GameTypeIntroViewControllerConfig
	{
		public IGameTypeDisplayInfo displayInfo;
		public string characterImageName;
	}

	/// <summary>
	/// Contract for the game type intro screen.
	/// </summary>
	public interface IGameTypeIntroViewDataSource
	{
		string Title	{ get; }
		string Subtitle { get; }
		/// <summary>
		/// Content is a list of text lines.
		/// </summary>
		string[] Content	{ get; }
		string CharacterImageName { get; }
	}
}
