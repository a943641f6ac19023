/*
 * Mystery box contract covering the box type and minimum level, free play timing, cost and
 * availability flags. PlayMysteryBox returns a result, and OnMysteryBoxPlayed is a parameterless
 * event through the MysteryBoxEvent alias.
 */
using System;

using Belsavel.Currency;
using Belsavel.Rewards;

namespace Belsavel.Game.MysteryBox
{
	using MysteryBoxEvent = Action;

	public interface IMysteryBoxManager
	{
		event MysteryBoxEvent OnMysteryBoxPlayed;

		MysteryBoxType MysteryBoxType { get; }
		int MinLevel { get; }
		bool SupportsPeriodicFreePlay { get; }
		long TimeToNextFreePlay { get; }
		ICurrencyCost PlayCost { get; }
		bool IsFreePlayAvailable { get; }
		bool IsMysteryBoxAvailable { get; }
		PlayMysteryBoxResult PlayMysteryBox ();
	}
}
