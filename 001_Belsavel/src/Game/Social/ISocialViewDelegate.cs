/*
 * Handles the Facebook connect press and presents an array of social collection views.
 */
namespace Belsavel.Game.Social
{
	using UnityEngine;
	
	public interface ISocialViewDelegate 
	{
		void OnFBConnectPressed ();
		void PresentCollectionViewControllers (SocialCollectionView[] views);
	}
}
