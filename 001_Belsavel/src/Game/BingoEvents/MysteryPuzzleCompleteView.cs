/*
 * The dialog view for a solved mystery puzzle. Configure stores the delegate and data source and
 * sets the solved text at once. The tableau texture is loaded only when the show animation ends,
 * through the ViewShowHideHelper subscription made in Awake. The main button forwards to the
 * delegate.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.BingoEvents
{
    public class MysteryPuzzleCompleteView : MonoBehaviour, IConfigurable<MysteryPuzzleCompleteViewConfig>, IViewEventSubscriber, IViewShowEndSubscriber
    {
        [SerializeField]
        private FontController _solvedPuzzleText;

        [SerializeField]
        private RawImage _tableauImage;

        private IMysteryPuzzleCompleteViewDelegate _delegate;
        private IMysteryPuzzleCompleteViewDataSource _dataSource;

        void Awake()
        {
            GetComponent<ViewShowHideHelper>().Subscribe(this);
        }

        void OnDestroy()
        {
            // This unsubscribes the same helper subscribed in Awake, so it cannot call back into a
            // destroyed view.
            GetComponent<ViewShowHideHelper>().Unsubscribe(this);
        }


        public void Configure(MysteryPuzzleCompleteViewConfig config)
        {
            _delegate = config.viewDelegate;
            _dataSource = config.viewDataSource;
            _solvedPuzzleText.text = config.viewDataSource.SolvedPuzzleText;
        }

        public void OnViewShowEnd(GameObject view)
        {
            // This uses _dataSource, so Configure must run before the view finishes showing.
            TextureLoader.LoadTextureOnObject(_tableauImage.gameObject, _dataSource.TableauImage, HandleLoadTexture);
        }

        private void HandleLoadTexture(Texture loadedTexture)
        {
            _tableauImage.texture = loadedTexture;
        }

        public void HandleMainButtonPressed()
        {
            _delegate.HandleMainButtonPressed();
        }
    }
}
