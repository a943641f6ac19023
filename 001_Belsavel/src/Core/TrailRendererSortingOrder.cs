/*
 * In Start, applies a sorting layer and order set in the Inspector to the required TrailRenderer.
 */
using Belsavel.CellBoard;
using UnityEngine;

namespace Belsavel.Core
{
    [RequireComponent( typeof( TrailRenderer ) )]
    public class TrailRendererSortingOrder : MonoBehaviour
    {
        public string   sortingLayerName;
        public int      sortingOrderInLayer;

        // Use this for initialization
        private void Start()
        {
            TrailRenderer trailRenderer = GetComponent<TrailRenderer>();
            // An empty layer name or an order of 0 keeps the renderer's current value, so this
            // component can't set the order to 0.
            if ( !string.IsNullOrEmpty( sortingLayerName ) )
            {
                trailRenderer.sortingLayerName = sortingLayerName;
            }

            if ( sortingOrderInLayer != 0 )
            {
                trailRenderer.sortingOrder = sortingOrderInLayer;
            }
        }
    }
}
