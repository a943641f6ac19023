namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The news the server hands out; nothing in the game reads it yet.
	/// </summary>
	public class News : GameContextModel<NewsMessage, News>
	{
	}
}
