/*
 * Holds a card's scene references and hands them to a delegate when configured: tile views,
 * overlay container, progress anchor, bingo button anchor and background renderer. Configure
 * stores the delegate and data source, then starts loading the background texture named by the
 * data source. Finally it asks the delegate to present the tiles, the three overlays, the
 * progression and the button, in that order.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.ThirdParty;
using Belsavel.UI;

namespace Belsavel.Game.Bingo
{
    public class BingoCardViewConfig
    {
        public IBingoCardViewDelegate viewDelegate;
        public IBingoCardViewDataSource viewDataSource;
    }

    public class BingoCardView : MonoBehaviour, IConfigurable<BingoCardViewConfig>
    {
        [SerializeField] QuadGridLayoutGroup _tileGroupContainer;
        [SerializeField] ViewManager _anchorViewManager;
        [SerializeField] Transform _bingoButtonAnchor;
        [SerializeField] GameObject _overlayContainer;
        [SerializeField] MeshRenderer _background;

        /// <summary>
        /// Passed unchanged to the delegate's PresentTiles, which indexes it by loop position. It
        /// therefore needs at least as many entries as the card controller has tiles.
        /// </summary>
        [SerializeField] BingoTileView[] _tileViews;


        public QuadGridLayoutGroup TileGroupContainer { get { return _tileGroupContainer; } }

        #region IConfigurable implementation
        IBingoCardViewDelegate _cardViewDelegate;
        IBingoCardViewDataSource _cardViewDataSource;

        public void Configure(BingoCardViewConfig config)
        {
            _cardViewDelegate = config.viewDelegate;
            _cardViewDataSource = config.viewDataSource;
            // The loaded texture arrives through the HandleTextureLoad callback, which puts it on
            // the background material.
            TextureLoader.LoadTextureOnObject(_background.gameObject,_cardViewDataSource.GameCardImage,HandleTextureLoad);
            PresentSubviews();
        }

        void HandleTextureLoad (Texture tex)
        {
            _background.material.mainTexture = tex;
        }
        #endregion
        
        #region Methods
        void PresentSubviews()
        {
            _cardViewDelegate.PresentTiles(_tileViews);
            _cardViewDelegate.PresentOverlayBingoed(_overlayContainer);
            _cardViewDelegate.PresentOverlayLockout(_overlayContainer);
            _cardViewDelegate.PresentOverlayAutoDaub(_overlayContainer);
            _cardViewDelegate.PresentCardProgression(_anchorViewManager);
            _cardViewDelegate.PresentBingoButton(_bingoButtonAnchor,transform);
        }
        #endregion
    }
}
