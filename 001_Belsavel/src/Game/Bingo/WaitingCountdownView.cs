/*
 * Displays the waiting countdown dialog: the remaining seconds, a tip text, a tip image with its
 * caption, and a character image that can be animated in. The view registers with a
 * ViewShowHideHelper on Awake and unregisters on destroy. It calls LateInitialize on its animator
 * when a show begins, and callers fill in its texts and images through the public setters.
 */
using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.Bingo
{
    public class WaitingCountdownView : MonoBehaviour, IViewEventSubscriber, IViewShowBeginSubscriber
    {
        [SerializeField]
        FontController _countdownText;
        [SerializeField]
        LocalizableText _tipLocalizableText;
        [SerializeField]
        Image _tipImage;
        [SerializeField]
        LocalizableText _tipImageLocalizableText;
        [SerializeField]
        Image _characterImage;

        Animator _animator;

        void Awake()
        {
            _animator = GetComponent<Animator>();
            
            this.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
        }
        
        void OnDestroy()
        {
            GetComponent<ViewShowHideHelper>().Unsubscribe(this);
        }
        
        public void OnViewShowBegin(GameObject view)
        {
            _animator.LateInitialize();            
        }

        public void UpdateWithNewCountdownTimeLeft(int countdownTimeLeft)
        {   
            // Minutes are always printed as 00 and seconds are padded to two digits, so 5 shows as
            // 00:05. Values of 100 or more print three digits.
            _countdownText.text = string.Format("00:{0}", countdownTimeLeft.ToString("D2"));
        }
        
        public void SetTipTextLocalizationKey(string localizationKey)
        {
            _tipLocalizableText.LocalizationKey = localizationKey;
            _tipLocalizableText.FetchLocalizedString();
            _tipLocalizableText.AssignLocalizedTextOnTextComponent();
        }
        
        public void SetTipState(TipState state)
        {
            _tipImage.AsyncLoadSprite(state.ImageName);
            _tipImageLocalizableText.LocalizationKey = state.TipImageLocalizationKey;
            _tipImageLocalizableText.FetchLocalizedString();
            _tipImageLocalizableText.AssignLocalizedTextOnTextComponent();
        }
        
        public void SetCharacterImage(string characterImageName)
        {
            // The character image is optional on the prefab; without it this call does nothing.
            if (_characterImage == null)
            {
                return;
            }
            
            _characterImage.AsyncLoadSprite(characterImageName);
        }
        
        public void AnimateInCharacter()
        {
            _animator.SetTrigger("CharacterIn");
        }
    }
}
