using System;
using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// Tells whether the free power-up period set in AppConstants is running: from
	/// FreePowerUpStartTime (included) to FreePowerUpEndTime (excluded).
	/// </summary>
	public class FreePowerUpManager : IDisposable
	{
		public bool IsInFreePowerUpActive
		{
			get
			{
				AppConstants constants = GameContextModel<AppConstantsMessage, AppConstants>.Instance;
				if (!constants.HasData())
				{
					return false;
				}
				long now = TimeUtils.Now;
				return constants.FreePowerUpStartTime <= now && now < constants.FreePowerUpEndTime;
			}
		}

		public void Dispose()
		{
			FreePowerUpManagerFactory.UnregisterManager(this);
		}
	}
}
