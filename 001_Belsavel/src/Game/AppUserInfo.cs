using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// The player's app settings from the "AppUserInfo" context data.
	/// </summary>
	public class AppUserInfo : GameContextModel<AppUserInfoMessage, AppUserInfo>
	{
		public int CardsShownPerPage
		{
			get { return Data != null ? Data.cardsShownPerPage : 0; }
		}

		public bool ShowFlashingTiles
		{
			get { return Data != null && Data.showFlashingTiles; }
		}
	}
}
