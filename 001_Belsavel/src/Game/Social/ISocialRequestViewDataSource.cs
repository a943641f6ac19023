/*
 * Supplies the request item provider and whether the request button is enabled.
 */
namespace Belsavel.Game.Social
{

	public interface ISocialRequestViewDataSource 
	{
		ISocialRequestItemProvider ItemProvider { get; }
		bool ShouldEnableRequestButton { get; }
	}
}
