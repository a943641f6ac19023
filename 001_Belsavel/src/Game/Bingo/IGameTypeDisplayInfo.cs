/*
 * Text for presenting a game type: title, subtitle and content lines.
 */
namespace Belsavel.Game.Bingo {
	public interface IGameTypeDisplayInfo {
		string Title { get; }
		string Subtitle { get; }
		string[] Content { get; }
	}
}
