/*
 * Gives the data and tap callback for one card select item: number image, cost text, which
 * currency icons show, unlock state and index.
 */
namespace Belsavel.Game {
    using Belsavel.Currency;
    using UnityEngine;

    public interface ICardSelectItemDataSource {
        string CardNumberImageName { get; }
        string CardCostText { get; }
		bool ShowCoins { get; }
		bool ShowTickets { get; }
		bool ShowCostTray { get; }
        bool Unlocked { get; }
        int Index { get; }
    }

    public interface ICardSelectItemDelegate {
        void OnTapCardItem();
    }
}
