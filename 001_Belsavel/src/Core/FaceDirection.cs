/*
 * Points its object's forward axis along a fixed direction and registers with BillboardManager, so
 * the direction is applied again on the manager's schedule. Setting Direction applies it at once.
 * With AutoRegister on, the object registers already in Awake. With it off, Start applies the
 * direction once, and OnEnable still registers the object in both cases.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class FaceDirection : MonoBehaviour, IBillboard
    {
        [SerializeField]
        private Vector3 _direction;
        
        [SerializeField]
        private bool _autoRegister = true;
        
        public Vector3 Direction
        {
            get { return _direction; }
            set
            {
                _direction = value;
                UpdateBillboard();
            }
        }
        
        public bool AutoRegister
        {
            get { return _autoRegister; }
        }
        
        private void Awake()
        {
            if ( AutoRegister )
                Singleton<BillboardManager>.Instance.RegisterBillboard( this );
        }
        
        private void Start()
        {
            if ( !AutoRegister )
                UpdateBillboard();
        }
        
        private void OnEnable()
        {
            Singleton<BillboardManager>.Instance.RegisterBillboard( this );
        }
        
        private void OnDisable()
        {
            if ( Singleton<BillboardManager>.IsInstantiated() )
                Singleton<BillboardManager>.Instance.UnregisterBillboard( this );
        }
        
        private void OnDestroy()
        {
            Singleton<BillboardManager>.Instance.UnregisterBillboard( this );
        }
        
        public void UpdateBillboard()
        {
            if ( gameObject == null )
                return;
            
            // Inactive objects are skipped, so a Direction set while inactive takes effect on the
            // first manager update after activation.
            if ( !gameObject.activeInHierarchy )
                return;

            // LookAt toward the position plus _direction turns the forward axis to _direction in
            // world space, with world up as the up hint.
            Vector3 target = transform.position + _direction;
            transform.LookAt( target );
        }
        
        private void RegisterNow()
        {
            Singleton<BillboardManager>.Instance.RegisterBillboard( this );
        }
        
        private void UnregisterNow()
        {
            Singleton<BillboardManager>.Instance.UnregisterBillboard( this );
        }
    }
}
