/*
 * Turns its object to face the same way as a camera, and registers with BillboardManager, which
 * calls UpdateBillboard on its schedule. Registration happens in both Awake and OnEnable, and the
 * manager's set ignores the repeat.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
    public class Billboard : MonoBehaviour, IBillboard
    {
        [Optional]
        public Camera m_Camera;
        public bool isActive;
        public bool autoInit;

        private void Awake()
        {
            Init();
        }

        private void OnEnable()
        {
            Init();
        }

        private void Init()
        {
            // With autoInit on, every Awake and OnEnable takes Camera.main again and reactivates
            // the billboard, replacing any camera set before.
            if ( autoInit )
            {
                m_Camera = Camera.main;
                isActive = true;
            }
            Singleton<BillboardManager>.Instance.RegisterBillboard( this );
        }

        private void OnDisable()
        {
            isActive = false;

            if ( Singleton<BillboardManager>.IsInstantiated() )
                Singleton<BillboardManager>.Instance.UnregisterBillboard( this );
        }

        private void OnDestroy()
        {
            isActive = false;
            Singleton<BillboardManager>.Instance.UnregisterBillboard( this );
        }

        public void SetCamera( Camera camera )
        {
            m_Camera = camera;
            UpdateBillboard();
        }

        public void UpdateBillboard()
        {
            if ( gameObject == null )
                return;

            if ( !isActive || m_Camera == null || !m_Camera.enabled )
                return;

            // The look target is offset by the camera's back vector, so the object's forward axis
            // points opposite the camera's forward and its up matches the camera's up. This keeps
            // the object parallel to the view plane instead of aiming it at the camera position.
            transform.LookAt( transform.position + m_Camera.transform.rotation * Vector3.back,
                m_Camera.transform.rotation * Vector3.up );
        }
    }
}
