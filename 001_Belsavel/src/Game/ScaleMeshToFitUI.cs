/*
 * Resizes the attached mesh so that its world-space bounds match the world-space extent of a
 * target RectTransform. Awake caches the MeshRenderer, and ExecuteScaleMesh rescales from the
 * current bounds when a caller asks for it. In the editor, gizmos mark the corners of both boxes.
 * The component also runs in edit mode.
 */
using UnityEngine;
using Belsavel.Core;
using System.Diagnostics;

namespace Belsavel.Game
{
	[RequireComponent(typeof(MeshRenderer))]
    [ExecuteInEditMode]
	public class ScaleMeshToFitUI : MonoBehaviour
	{
        [SerializeField, Header("MAKE SURE UI CAMERA'S ORIENTATION IS SET FORWARD"), Space(10)]
        private RectTransform _targetUI;
        private MeshRenderer _targetMesh;

        private Vector3 UIBoundSize
        {
            get
            {
                if (_targetUI == null)
                {
                    return Vector3.zero;
                }

                // The rect corners are turned into world points, so the UI's rotation and scale
                // affect the measured size.
                var uiMaxPoint = _targetUI.TransformPoint(_targetUI.rect.max);
                var uiMinPoint = _targetUI.TransformPoint(_targetUI.rect.min);
                return uiMaxPoint - uiMinPoint;
            }
        }
        private Vector3 MeshBoundSize 
        { 
            get
            {
                if (_targetMesh == null)
                {
                    return Vector3.zero;
                }

                return _targetMesh.bounds.size;
            }
        }
		
		void Awake ()
		{
            _targetMesh = this.GetRequiredComponent<MeshRenderer>();
        }

        /// <summary>
        /// Does nothing when no target UI is assigned. Each call scales relative to the mesh's
        /// current size, so repeated calls settle on the same fit.
        /// </summary>
        public void ExecuteScaleMesh()
        {
            if (_targetUI == null)
            {
                return;
            }

            Vector3 scale = _targetMesh.transform.localScale;
            // For example, a UI width of 4, a mesh width of 2 and a scale.x of 1 give a new
            // scale.x of 2.
            scale.x = scale.x * (UIBoundSize.x / MeshBoundSize.x);
            scale.y = scale.y * (UIBoundSize.y / MeshBoundSize.y);
            // Depth takes the new Y scale, so the mesh's thickness follows its height.
            scale.z = scale.y;

            _targetMesh.transform.localScale = scale;
        }

        [Conditional(("UNITY_EDITOR"))]
        private void OnDrawGizmos()
        {
            var ballSize = 0.1f;

            // UI Bounds
            if (_targetUI != null)
            {
                Gizmos.color = Color.red;
                var uiMaxPoint = _targetUI.TransformPoint(_targetUI.rect.max);
                var uiMinPoint = _targetUI.TransformPoint(_targetUI.rect.min);

                Gizmos.DrawWireSphere(uiMaxPoint, ballSize);
                Gizmos.DrawWireSphere(uiMinPoint, ballSize);
            }

            // Mesh Bounds
            Gizmos.color = Color.black;
            {
                // Marks the mesh's world-space bounds corners in black.
                var meshBounds = _targetMesh.bounds;
                Gizmos.DrawWireSphere(meshBounds.min, ballSize);
                Gizmos.DrawWireSphere(_targetMesh.bounds.max, ballSize);
            }

        }
	}
}
