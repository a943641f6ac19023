/*
 * Hides a skinned mesh renderer found under this object and hands it to a MeshBakerManager picked
 * by string key from the MeshBakerManagerRegistry singleton. Enabling adds the renderer to the
 * manager for the current key. Disabling removes it with the false flag and records that manager,
 * and destroying makes a removal with the true flag from every recorded manager. Changing the key
 * while active moves the renderer from the old manager to the new one in the same way.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    public class AddToMeshBaker : MonoBehaviour
    {
        [SerializeField]
        private GameObject skinnedMeshGeo;

        [SerializeField]
        private string _currentMeshBakerManagerKey;

        private SkinnedMeshRenderer _meshRenderer;
        private MeshBakerManager _currentMeshBakerManager;

        /// <summary>
        /// These are managers the renderer was removed from with the false flag. Because this is a
        /// set, a manager left several times gets only one RemoveBake(…, true) call in OnDestroy.
        /// </summary>
        private HashSet<MeshBakerManager> _pendingRemovalMeshBakerManagers = new HashSet<MeshBakerManager>();

        private string MeshBakerManagerKey
        {
            get { return _currentMeshBakerManagerKey; }
            set
            {
                if ( string.Equals( _currentMeshBakerManagerKey, value ) )
                    return;

                // Get appropriate mesh manager for bake groups
                MeshBakerManager newMeshBakerManager = Singleton<MeshBakerManagerRegistry>.Instance.GetMeshBakerManager( value );

                // Set the new MeshBakeManager, and re-bake the meshes
                if ( _currentMeshBakerManager != newMeshBakerManager )
                {
                    // When inactive, only the reference changes, because the next OnEnable reads
                    // the manager from the stored key again.
                    if ( isActiveAndEnabled )
                    {
                        _currentMeshBakerManager.RemoveBake( _meshRenderer, false );
                        _pendingRemovalMeshBakerManagers.Add( _currentMeshBakerManager );
                        newMeshBakerManager.AddBake( _meshRenderer );
                    }

                    _currentMeshBakerManager = newMeshBakerManager;
                }

                _currentMeshBakerManagerKey = value;
            }
        }

        private void Awake()
        {
            // Find the skinned mesh renderer
            if ( skinnedMeshGeo == null )
            {
                // With no geometry assigned, the first SkinnedMeshRenderer on this object or its
                // children is used, and its object becomes skinnedMeshGeo.
                _meshRenderer = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();

                if ( _meshRenderer == null )
                {
                    // Without a renderer there is nothing to hand to a manager, so the whole
                    // object is removed.
                    Destroy( gameObject );
                    return;
                }

                skinnedMeshGeo = _meshRenderer.gameObject;
            }
            else
            {
                _meshRenderer = skinnedMeshGeo.GetComponentInChildren<SkinnedMeshRenderer>();

                if ( _meshRenderer == null )
                {
                    Destroy( gameObject );
                    return;
                }
            }

            // The renderer's own drawing is switched off. The key is reset, so the first OnEnable,
            // which Unity runs after Awake, uses the manager for the empty key whatever was
            // serialized.
            _meshRenderer.enabled = false;
            _currentMeshBakerManagerKey = string.Empty;
        }

        private void OnEnable()
        {
            _currentMeshBakerManager = Singleton<MeshBakerManagerRegistry>.Instance.GetMeshBakerManager( _currentMeshBakerManagerKey );
            _currentMeshBakerManager.AddBake( _meshRenderer );
        }

        private void OnDisable()
        {
            _currentMeshBakerManager.RemoveBake( _meshRenderer, false );
            _pendingRemovalMeshBakerManagers.Add( _currentMeshBakerManager );
        }

        private void OnDestroy()
        {
            HashSet<MeshBakerManager>.Enumerator keyValuePairEnumerator = _pendingRemovalMeshBakerManagers.GetEnumerator();
            while ( keyValuePairEnumerator.MoveNext() )
            {
                keyValuePairEnumerator.Current.RemoveBake( _meshRenderer, true );
            }
        }

        private void UpdateMeshBakerManagerKey( string key )
        {
            this.MeshBakerManagerKey = key;
        }
    }
}
