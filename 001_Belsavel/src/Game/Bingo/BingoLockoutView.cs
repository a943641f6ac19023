/*
 * Shows or hides a card's lockout overlay from the card controller's locked state. While locked,
 * it counts down the remaining invalid-bingo delay and can fire a particle system and an animator
 * trigger.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.ThirdParty;

namespace Belsavel.Game.Bingo
{
    public class BingoLockoutViewConfig
    {
        public  IBingoCardController data;
        public bool isPlayEffects;
    }

    public class BingoLockoutView : MonoBehaviour, IConfigurable<BingoLockoutViewConfig>
    {
        const string kLockCardParameterName = "LockCard";

        [SerializeField] GameObject _contentContainer;
        [SerializeField] CountdownLabel _timeLabel;

        [SerializeField, Optional] Animator _animator;
        [SerializeField, Optional] ParticleSystem _particleSystem;

        #region IConfigurable implementation
        public void Configure(BingoLockoutViewConfig config)
        {
            // Update text and locked state
            IBingoCardController cardController = config.data;
            // The earlier countdown is stopped first, so reconfiguring does not leave it running
            // beside a new one or behind a hidden overlay.
            _timeLabel.StopCountdown();

            if (cardController.IsLocked)
            {
                _contentContainer.SetActive(true);
                _timeLabel.SetupCountdown(cardController.InvalidBingoDelayRemaining, TimeUtils.TimerFromSeconds, null, null);

                if (config.isPlayEffects)
                {
                    PlayEffects();
                }
            }
            else
            {
                _contentContainer.SetActive(false);
            }
        }
        #endregion

        #region  Play Em' Effects
        /// <summary>
        /// Both effect targets are optional in the inspector, so each one is checked for null on
        /// its own.
        /// </summary>
        void PlayEffects()
        {
            if (_particleSystem != null)
            {
                _particleSystem.Play();
            }

            if (_animator != null)
            {
                _animator.SetTrigger(kLockCardParameterName);
            }
        }
        #endregion
    }
}
