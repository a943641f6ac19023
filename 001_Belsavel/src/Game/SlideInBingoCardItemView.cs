/*
 * A Unity view for one sliding bingo card. Configure stores the delegate and data source, starts
 * loading the room's card image onto the background material, and sets the background's sorting
 * order from its sibling position. OnBingoCardSlideInFinished forwards to the delegate.
 * RestoreStartingBingoCardBackgroundPosition moves the background back to its serialized position.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
    public class SlideInBingoCardItemViewConfig
    {
        public ISlideInBingoCardItemViewDelegate viewDelegate;
        public ISlideInBingoCardItemViewDataSource viewDataSource;
    }

    public class SlideInBingoCardItemView : MonoBehaviour, IConfigurable<SlideInBingoCardItemViewConfig>
    {
        private ISlideInBingoCardItemViewDelegate _delegate;
        private ISlideInBingoCardItemViewDataSource _dataSource;
        
        [SerializeField]
        private Vector3 _startingBackgroundPosition;
        [SerializeField]
        private MeshRenderer _background; 

        public void Configure(SlideInBingoCardItemViewConfig config)
        {
            _delegate = config.viewDelegate;
            _dataSource = config.viewDataSource;

            // The texture arrives asynchronously through HandleTextureLoad and is assigned to the
            // background material when it loads.
            TextureLoader.LoadTextureOnObject(gameObject, _dataSource.GameCardImage, HandleTextureLoad);
            // For example, the third child under its parent gets sortingOrder 2, so later siblings
            // draw over earlier ones.
            _background.sortingOrder = transform.GetSiblingIndex();
        }
        private void HandleTextureLoad(Texture tex)
        {
            _background.material.mainTexture = tex;
        }

        public void OnBingoCardSlideInFinished()
        {
            _delegate.OnBingoCardSlideInFinished();
        }

        public void RestoreStartingBingoCardBackgroundPosition()
        {
            // Resets any displacement of the background so that the next use starts from the same
            // position.
            _background.gameObject.transform.localPosition = _startingBackgroundPosition;
        }
    }
}
