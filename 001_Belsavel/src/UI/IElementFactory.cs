using Belsavel.UI;

using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Receives the loaded element once it is ready, since loading may finish after the call
    /// returns.
    /// </summary>
    public delegate void OnLoadCallback( GameObject element );

    public interface IElementFactory
    {
        ICollectionViewDataProvider DataProvider { set; }

        /// <summary>
        /// Gives a placeholder at once for the given index while the real element loads.
        /// </summary>
        GameObject GetStandin( int index );
        void LoadElement( string prefabName, OnLoadCallback callback );
    }
}
