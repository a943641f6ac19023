/*
 * Provides card data by index (unlock state, card count and cost) for the card select controller,
 * and callbacks for an item being shown and a card count being tapped.
 */
namespace Belsavel.Game {
    using Belsavel.Currency;

    public interface ICardSelectItemViewControllerDataSource {
        bool GetCardUnlocked(int index);
        int GetCardCount(int index);
        ICurrencyCost GetCardCost(int index);
    }

    public interface ICardSelectItemViewControllerDelegate {
        void HandleItemShown();
        void HandleCardTapped(int cardCount);
    }
}
