/*
 * Level-up dialog actions: go to a room, or close.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface ILevelUpDelegate {
        void GoToRoom();
        void CloseDialog();
    }
}
