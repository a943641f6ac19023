/*
 * Forwards the info and ask-friends button handlers to the delegate. Configure must run before
 * either handler, since both call the delegate directly.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
    public class KeysStoreView : MonoBehaviour, IConfigurable<IKeysStoreViewDelegate>
    {  
        [SerializeField] FontController _inventoryAmountLabel;
        IKeysStoreViewDelegate _delegate;

        public void Configure(IKeysStoreViewDelegate viewDelegate)
        {
            _delegate = viewDelegate;
        }

        public void OnInfoButtonPressed()
        {
            _delegate.OpenKeysInfoDialog();
        }

        public void OnAskFriendsPressed()
        {
            _delegate.OpenSocialItemRequestDialog();
        }

    }
}
