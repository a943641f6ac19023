/*
 * Name and Fbuid strings for one social request recipient row.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialRequestRecipientRowViewDataSource
	{
		string Name { get; }
		string Fbuid { get; }
	}
}
