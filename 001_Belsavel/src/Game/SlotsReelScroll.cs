/*
 * Fills a reel's scroll elements with symbol sprites and tracks which element images are currently
 * shown. Configure reads the reel id and data source, hooks the scroll view's instantiate, show
 * and hide events, and sizes the scroll view to the reel's symbol count; Dispose removes those
 * three listeners. Shown elements enter an index-to-image map and hidden ones leave it, so
 * GetElement only finds elements that are on display.
 */
using UnityEngine.UI;
using UnityEngine;
using System;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.Slots;
using UnityEngine.Events;
using System.Collections.Generic;

namespace Belsavel.Game
{
    [RequireComponent (typeof (BezierScrollView))]
    public class SlotsReelScroll : MonoBehaviour, IDisposable, IConfigurable<SlotsReelConfig>
    {
        [SerializeField]
        TweenReelScroll _tweenReel;

        int _reelId;
        ISlotsReelDataSource _dataSource;
        /// <summary>
        /// Maps an element index to the Image inside that element. Entries are added on show or
        /// instantiate and removed on hide.
        /// </summary>
        Dictionary<int, Image> _cachedSymbolImages;

        public TweenReelScroll TweenReel
        {
            get 
            {
                return _tweenReel;
            }
        }

        public int SymbolCount 
        {
            get 
            {
                return Symbols.Count;
            }
        }

        /// <summary>
        /// The list is fetched from the data source on every access, so SymbolCount and the sprite
        /// lookup both follow its current contents.
        /// </summary>
        List<IWinningSymbol> Symbols
        {
            get 
            {
                return _dataSource.GetSymbolsForReel (_reelId);
            }
        }

        public void Configure (SlotsReelConfig config)
        {
            // A new map on every Configure discards any entries left from an earlier
            // configuration.
            _cachedSymbolImages = new Dictionary <int, Image>();
            _reelId = config.reelId;
            _dataSource = config.dataSource;
            _tweenReel.ScrollView.OnElementInstantiated.AddListener (HandleOnElementInstantiated);
            _tweenReel.ScrollView.OnElementShown.AddListener (HandleOnScrollElementShown);
            _tweenReel.ScrollView.OnElementHidden.AddListener (HandleOnScrollElementHide);
            // The element count is fixed at the reel's symbol count as read at this moment.
            _tweenReel.ScrollView.Configure (Symbols.Count, 0);
        }

        public void Dispose ()
        {
            _tweenReel.ScrollView.OnElementInstantiated.RemoveListener (HandleOnElementInstantiated);
            _tweenReel.ScrollView.OnElementShown.RemoveListener (HandleOnScrollElementShown);
            _tweenReel.ScrollView.OnElementHidden.RemoveListener (HandleOnScrollElementHide);
        }

        /// <summary>
        /// A newly instantiated element is treated as shown, so it also gets a sprite and a map
        /// entry.
        /// </summary>
        void HandleOnElementInstantiated (int elementIndex, GameObject element)
        {
            HandleOnScrollElementShown (elementIndex, element);
        }

        /// <summary>
        /// Sets the image sprite for the given index.
        /// </summary>
        /// <param name="elementIndex">Element index.</param>
        /// <param name="element">Element.</param>
        void HandleOnScrollElementShown (int elementIndex, GameObject element)
        {
            // Takes the first Image among the element's children. An existing entry for the same
            // index is overwritten, so each index maps to the latest element shown for it.
            Image image = element.GetComponentInChildren <Image>();
            if(_cachedSymbolImages.ContainsKey(elementIndex))
            {
                _cachedSymbolImages [elementIndex] = image;
            }
            else
            {
                _cachedSymbolImages.Add (elementIndex, image);
            }

            // elementIndex has to be a valid index into this reel's symbol list.
            string symbolImage =  Symbols [elementIndex].SymbolImage;
            image.AsyncLoadSprite (symbolImage);
        }

        /// <summary>
        /// Handles the on scroll element hide.
        /// </summary>
        /// <param name="elementIndex">Element index.</param>
        /// <param name="element">Element.</param>
        void HandleOnScrollElementHide (int elementIndex, GameObject element)
        {
            //If its valid and we are disabling it, clear it.
            if (_cachedSymbolImages.ContainsKey (elementIndex))
            {
                _cachedSymbolImages.Remove (elementIndex);
            }
        }

        /// <summary>
        /// Gets the element.
        /// </summary>
        /// <returns>The element.</returns>
        /// <param name="elementIndex">Element index.</param>
        public GameObject GetElement (int elementIndex)
        {
            // Returns null for indices that are not currently shown; SlotsView then skips the
            // sparkle for that element.
            if (_cachedSymbolImages.ContainsKey (elementIndex))
            {
                //Note: Returning the cached symbol image gameobject and not the actual symbol.
                return _cachedSymbolImages [elementIndex].gameObject;
            }
            return null;
        }
    }
}
