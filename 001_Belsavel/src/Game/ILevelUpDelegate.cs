namespace Belsavel.Game {
    using S8.UI;
    using UnityEngine;

    /// <summary>
    /// Level up dialog actions.
    /// </summary>
    public interface ILevelUpDelegate {
        void GoToRoom();
        void CloseDialog();
    }
}
