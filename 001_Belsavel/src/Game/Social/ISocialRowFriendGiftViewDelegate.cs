/*
 * Single callback that carries the index of the accepted gift row.
 */
namespace Belsavel.Game.Social
{	
	public interface ISocialRowFriendGiftViewDelegate
	{
		void GiftAcceptTappedOnIndex (int index);
	}
}
