/*
 * A message view: BingoGameMessageConfig carries the text, and Configure writes it into the view's
 * serialized label.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
    public class BingoGameMessageConfig
    {
        public string messageText;
    }
    
    public class BingoGameMessageView : MonoBehaviour, IConfigurable<BingoGameMessageConfig>
    {
        [SerializeField] FontController _messageLabel = null;

        public void Configure(BingoGameMessageConfig config)
        {
            this._messageLabel.text = config.messageText;
        }
    }
}
