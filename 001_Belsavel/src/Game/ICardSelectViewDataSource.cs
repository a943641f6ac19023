/*
 * Gives the settings the card select view reads: whether more cards can unlock, the energy bet
 * minimum, maximum and starting value, and which back button, currency and message to show. The
 * delegate handles showing the collection, opening the store, choosing a bet and going back.
 */
namespace Belsavel.Game {
	using Belsavel.Currency;
    using UnityEngine;

    public interface ICardSelectViewDataSource {
        bool CanUnlockMoreCards { get; }
		bool EnergyBetEnabled { get; }
		int EnergyBetPerCardMin { get; }
		int EnergyBetPerCardMax { get; }
		int EnergyBetPerCardStartingValue { get; }
        bool ShowTournamentWinPatternMessage { get; }
		bool ShowBackButton { get; }
		bool ShowCurrency { get; }
		string CurrencyImageName { get; }
		int CurrencyId { get; }
    }

    public interface ICardSelectViewDelegate {
        void PresentCardCollection(GameObject collectionContainer);
		void OpenCurrencyStoreDialog();
		void SetSelectedEnergyBetPerCard(int energyBet);
		void GoBack();
    }
}
