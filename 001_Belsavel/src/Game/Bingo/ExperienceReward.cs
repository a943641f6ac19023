/*
 * Reward holding a fixed amount of experience. Apply adds it to the user-info game-context model,
 * and Add merges two experience rewards into a new one without changing either.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Rewards;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Experience earned in a bingo game; applying it adds it to the player's experience.
	/// </summary>
	public class ExperienceReward : IReward
	{
		private const string kExperienceThumbnail = "icon_xp.png";

		private readonly int _experience;

		public ExperienceReward(int experience)
		{
			_experience = experience;
		}

		public string InteractiveSoundName { get; set; }

		public string DisplaySpriteNameLarge { get; set; }

		public void Apply()
		{
			// Each call adds again, so applying the same reward twice grants the experience twice.
			GameContextModel<IUserInfoMessage, UserInfo>.Instance.Experience += _experience;
		}

		public int Count()
		{
			return _experience;
		}

		/// <summary>
		/// Only experience merges with experience.
		/// </summary>
		public IReward Add(IReward otherReward)
		{
			var other = otherReward as ExperienceReward;
			if (other == null)
			{
				// Any other reward type, or null, gives null instead of a merged reward.
				return null;
			}
			return new ExperienceReward(_experience + other._experience);
		}

		public string DisplaySpriteName()
		{
			return kExperienceThumbnail;
		}

		public string DisplayInteractiveSpriteName()
		{
			return kExperienceThumbnail;
		}

		public string DisplayText()
		{
			// Uses group separators and no decimals in the current culture; e.g. 12500 shows as
			// "12,500" under English.
			return _experience.ToString("n0");
		}

		public string DisplayPrefabName()
		{
			return string.Empty;
		}

		public string DisplayValueKey()
		{
			return DisplayValueRegistry.kExpKey;
		}
	}
}
