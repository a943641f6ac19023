/*
 * Each LateUpdate sets this object's local Euler angles to the negated local Euler angles of
 * transformToCounter, which defaults to the parent in Start, undoing that transform's rotation
 * axis by axis.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class CounterRotation : MonoBehaviour
    {
        public Transform transformToCounter;

        // Use this for initialization
        private void Start()
        {
            if ( transformToCounter == null )
                transformToCounter = transform.parent;
        }

        // Update is called once per frame
        private void LateUpdate()
        {
            transform.localEulerAngles = new Vector3( -transformToCounter.localEulerAngles.x,
                -transformToCounter.localEulerAngles.y,
                -transformToCounter.localEulerAngles.z );
        }
    }
}
