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
			set { if (Data != null) Data.cardsShownPerPage = value; }
		}

		/// <summary>The player's base user info (id, level...) inside the app's message.</summary>
		public Belsavel.Core.GameContext.UserInfoMessage UserInfo
		{
			get { return Data != null ? Data.baseUserInfoMessage : null; }
		}

		public bool ShowFlashingTiles
		{
			get { return Data != null && Data.showFlashingTiles; }
			set { if (Data != null) Data.showFlashingTiles = value; }
		}

		/// <summary>When the player last claimed the daily bonus (Unix seconds); 0 for never.</summary>
		public long PrevSpecialBonusTime
		{
			get { return Data != null ? Data.prevSpecialBonusTime : 0; }
			set { if (Data != null) Data.prevSpecialBonusTime = value; }
		}
	}
}
