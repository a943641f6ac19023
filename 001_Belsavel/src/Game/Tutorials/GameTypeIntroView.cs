namespace Belsavel.Game.Tutorials
{
	using Belsavel.Game.Bingo;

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
