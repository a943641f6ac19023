/*
 * Keeps the user's earned flash tournament rewards indexed by bracket id, rebuilt from the list
 * message each time the model's data updates. Removal edits both the index and the underlying
 * message list so the two stay in step.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.PowerUps;
using Belsavel.LorreNo;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
/// <summary>
/// Holds the tournament information for the tournament rewards that user 
/// may have earned
/// </summary>
public class UserFlashTournamentRewardMap : GameContextModel<UserFlashTournamentRewardListMessage>, IUserFlashTournamentRewardMap
{
	Dictionary<int, IUserFlashTournamentRewardData> _map = new Dictionary<int, IUserFlashTournamentRewardData>();
	
	/// <summary>
	/// The index is cleared before the null checks, so null data leaves it empty. One power-up
	/// generator is shared by every entry, and a repeated bracket id keeps the last entry.
	/// </summary>
	protected override void HandleDataUpdated(UserFlashTournamentRewardListMessage data)
	{
		_map.Clear();

		if(data == null || data.values == null)
			return;
	
		var powerUpGenerator = new RandomPowerUpGenerator(0);
		for(int i = 0; i < data.values.Count; ++i)
		{
			UserFlashTournamentRewardMessage message = data.values[i];
			IUserFlashTournamentRewardData rewardData = new UserFlashTournamentRewardData(message, powerUpGenerator);
			_map[rewardData.BracketId] = rewardData;
		}
	}
	
	public IUserFlashTournamentRewardData LoadRewardDataByBracketId(int bracketId)
	{
		// A missing bracket id yields the null-object reward rather than null.
		return _map.GetValueOrDefault(bracketId, NullUserFlashTournamentRewardData.Instance);
	}

    public IList<IUserFlashTournamentRewardData> LoadRewards()
    {
		return _map.ToValueList();
    }

    public int GetNumberOfTournamentRewards()
    {
		return _map.Count;
    }

    public void RemoveTournamentReward(IUserFlashTournamentRewardData rewardData)
    {
		RemoveRewardFromMessage(rewardData.BracketId);
		_map.Remove(rewardData.BracketId);
    }

	/// <summary>
	/// Removes only the first message with a matching bracket id and reports whether one was found.
	/// </summary>
	bool RemoveRewardFromMessage(int bracketId)
	{
		if(Data.values == null)
			return false;

		for(int i = 0; i < Data.values.Count; ++i)
		{
			UserFlashTournamentRewardMessage message = Data.values[i];
			if(message.bracketId != bracketId)
				continue;

			Data.values.RemoveAt(i);
			return true;
		}

		return false;
	}
}
}
