/*
 * Id, name and image of the item behind a social request.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialRequestItemProvider 
	{
		int SocialRequestItemId { get; }
		string SocialRequestItemName { get; }
		string SocialRequestItemImage { get; }
	}
}
