/*
 * Notified when a power-up inventory item is pressed.
 */
namespace Belsavel.Game {
    public interface IPowerUpInventoryItemDelegate {
        void OnPowerUpItemPressed ();
    }

}
