/*
 * Shows an intro dialog's title and body text from a PathfindingIntroViewConfig. Only when the
 * config names an image does it enable the image and load its sprite asynchronously. A null or
 * empty name disables the image, so a reused view does not keep showing an earlier sprite.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Pathfinding
{
    [RequireComponent(typeof(RectTransform))]
    public class PathfindingIntroView : MonoBehaviour, IConfigurable<PathfindingIntroViewConfig>
    {
        [SerializeField]
        private FontController _title;
        [SerializeField]
        private FontController _bodyText;
        [SerializeField]
        private Image _image;

        public void Configure(PathfindingIntroViewConfig config)
        {
            _title.text = config.title;
            _bodyText.text = config.bodyText;

            if (!string.IsNullOrEmpty(config.imageName))
            {
                _image.enabled = true;
                _image.AsyncLoadSprite(config.imageName);
        }
            else
        {
                _image.enabled = false;
            }
        }
    }
}
