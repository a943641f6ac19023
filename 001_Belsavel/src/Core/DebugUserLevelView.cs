/*
 * Debug panel for overwriting the user's level in the game context. OnEnable shows the current
 * level. Apply parses the input, raises anything below 1 to 1, stores the level and posts a debug
 * change event. It then reloads the field from the game context, so the field shows whatever value
 * the model ends up holding.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
    public class DebugUserLevelView : MonoBehaviour
    {
        #region Inspector Fields
        [HeaderAttribute("Outlets")]

        [SerializeField]
        private TMP_InputField     _userLevelInput;
        #endregion

        #region Unity Lifecycle
        private void OnEnable()
        {
            _userLevelInput.text = GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level.ToString();
        }
        #endregion

        #region Public
        public void HandleApplyPressed()
        {
            int inputLevel;
            if (int.TryParse(_userLevelInput.text, out inputLevel))
            {
                // Levels are at least 1, so 0 or -3 become 1; non-numeric text or a value outside
                // the Int32 range fails TryParse and changes nothing.
                if (inputLevel <= 0)
                {
                    inputLevel = 1;
                }

                SetUserLevel(inputLevel);
            }
            else
            {
                Debug.LogWarning("Failed to apply level changes because text was not valid Int32!");
            }
        }
        #endregion

        #region Private
        public void SetUserLevel(int level)
        {
            GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level = level;

            // Send change event.
            DebugSetUserLevelChangeEventMessage realMessage = new DebugSetUserLevelChangeEventMessage(level);

            // The event is queued after the model update, so the model already holds the new level
            // when the event is added.
            Singleton<ChangeEventController>.Instance.AddChangeEvent(realMessage);

            // Pull back from GameContext to sync with derived levels (e.g. egg levels) that may have been impacted by a level change
            _userLevelInput.text = GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level.ToString();
        }
        #endregion
    }
}
