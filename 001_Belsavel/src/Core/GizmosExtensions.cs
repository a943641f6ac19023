/*
 * Draws a box's twelve edges from eight corners; any other count only logs an error.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public static class GizmosExtensions
    {
        public static void DrawWireCube(Vector3[] boundingPoints)
        {
            if (boundingPoints.Length != 8)
            {
                Debug.LogError("GizmosExtensions.DrawWireCube has invalid number of bounding points.");
                return;
            }

            // Points 0-3 and 4-7 form two faces walked in order; i=3 closes the first with 3 to 0,
            // and i=7 closes the second with 7 to 4.
            for (int i = 0; i < boundingPoints.Length; ++i)
            {
                if(i == 3)
                {
                    Gizmos.DrawLine(boundingPoints[i], boundingPoints[0]);
                }
                else if(i + 1 < boundingPoints.Length)
                {
                    Gizmos.DrawLine(boundingPoints[i], boundingPoints[i + 1]);
                }
                else
                {
                    Gizmos.DrawLine(boundingPoints[i], boundingPoints[4]);
                }
            }

            // Joins corner i to corner i+4, so both faces must list corners in matching order.
            for (int i = 0; i < 4; ++i)
            {
                Gizmos.DrawLine(boundingPoints[i], boundingPoints[i + 4]);
            }
        }
    }
}
