/*
 * Animates a selection cue on a board cell. On selection the object stretches up from its starting
 * scale along a curve, and on deselection it shrinks back. Selection events arrive through
 * ISelectionSubscriber. Each start stops any running animation, turns off the cell's mesh merging,
 * and runs a coroutine, or jumps straight to the final value when the component is not active and
 * enabled. Merging is turned back on only when a shrink ends.
 */
using Belsavel.CellBoard;
using Belsavel.InputHandling;
using UnityEngine;
using System.Collections;
using Belsavel.Core.AppConstants;

namespace Belsavel.Core
{
    public class TapGrow : MonoBehaviour, ISelectionSubscriber
    {
        private float startTime;
        private float endTime;
        private Vector3 startScale;

        private Cell _cell;

        /// <summary>
        /// This is the tangent slope for the curve keys: -0.5 on the grow curve and +0.5 on the
        /// shrink curve.
        /// </summary>
        private float kTangentAngle    = 0.5f;
        /// <summary>
        /// X and Z grow by a quarter of the Y growth.
        /// </summary>
        private float kLocalScaleOffset = 0.25f;

        public AnimationCurve growScaleCurve;
        public AnimationCurve shrinkScaleCurve;

        public float growAmount = 0.55f;
        public float growTime   = 0.125f;
        public float shrinkTime = 0.125f;

        private Keyframe[] growScaleCurveKs = new Keyframe[2];
        private Keyframe[] shrinkScaleCurveKs = new Keyframe[2];

        private void Start()
        {
            //grab the localScale
            startScale = transform.localScale;

            _cell = gameObject.GetComponent<Cell>();

            growScaleCurveKs[0] = new Keyframe( 0f, 0f );
            growScaleCurveKs[0].outTangent = -kTangentAngle;
            growScaleCurveKs[1] = new Keyframe( 1f, growAmount );
            growScaleCurveKs[1].inTangent = -kTangentAngle;
            // These curves replace any set in the Inspector. Grow runs from 0 to growAmount over
            // normalised time 0 to 1, and shrink runs from growAmount back to 0.
            growScaleCurve = new AnimationCurve( growScaleCurveKs );

            shrinkScaleCurveKs[0] = new Keyframe( 0f, growAmount );
            shrinkScaleCurveKs[0].outTangent = kTangentAngle;
            shrinkScaleCurveKs[1] = new Keyframe( 1f, 0f );
            shrinkScaleCurveKs[1].inTangent = kTangentAngle;
            shrinkScaleCurve = new AnimationCurve( shrinkScaleCurveKs );
        }

        public void OnManagedSelection()
        {
            StartGrow();
        }

        public void OnManagedDeselection()
        {
            StartShrink();
        }

        public bool IsActive()
        {
            return gameObject.activeSelf;
        }

        public void StartGrow()
        {
            // A grow or shrink still running is stopped, so only the newest one sets the scale.
            StopAllCoroutines();
            startTime = Time.time;
            endTime = Time.time + growTime;
            
            // Merging stays off while the scale changes, and StopAnimation turns it back on after
            // a shrink.
            if (_cell != null && _cell.MeshMergeController != null)
            {
                _cell.MeshMergeController.DisableMerge();
            }

            if (isActiveAndEnabled)
            {
                // Unity can't run coroutines on an inactive or disabled component, so in that case
                // the final grown scale is set at once.
                StartCoroutine(SmoothGrow());
            }
            else
                UpdateTransform(growAmount);
        }

        public void StartShrink()
        {
            // A grow or shrink still running is stopped, so only the newest one sets the scale.
            StopAllCoroutines();
            startTime = Time.time;
            endTime = Time.time + shrinkTime;
            
            if (_cell != null && _cell.MeshMergeController != null)
            {
                _cell.MeshMergeController.DisableMerge();
            }

            if (isActiveAndEnabled)
            {
                StartCoroutine(SmoothShrink());
            }
            else
            {
                UpdateTransform(0f);
                StopAnimation();
            }
        }

        private void UpdateTransform(float scale)
        {
            // Example: with startScale (1,1,1) and scale 0.55, the result is (1.1375, 1.55,
            // 1.1375).
            transform.localScale = new Vector3(startScale.x + scale * kLocalScaleOffset, startScale.y  + scale, startScale.z + scale * kLocalScaleOffset);
        }

        private IEnumerator SmoothGrow()
        {
            while (Time.time < endTime)
            {
                // Elapsed time is normalised over growTime. For example, 0.0625 s into a 0.125 s
                // grow reads the curve at 0.5.
                float scale = growScaleCurve.Evaluate( ( Time.time - startTime ) / ( endTime - startTime ) );
                UpdateTransform( scale );
                yield return CoroutineHelper.WaitForEndOfFrame;
            }

            // The loop ends on the first frame past endTime, so the exact final value is set here.
            UpdateTransform(growAmount);
        }

        private IEnumerator SmoothShrink()
        {
            while (Time.time < endTime)
            {
                float scale = shrinkScaleCurve.Evaluate( ( Time.time - startTime ) / ( endTime - startTime ) );
                UpdateTransform( scale );
                yield return CoroutineHelper.WaitForEndOfFrame;
            }

            UpdateTransform(0f);
            StopAnimation();
        }

        /// <summary>
        /// Only the shrink paths call this, so merging stays off while the cell remains grown.
        /// </summary>
        private void StopAnimation()
        {
            if (_cell != null && _cell.MeshMergeController != null)
            {
                _cell.MeshMergeController.ReenableMerge();
            }
        }
    }
}
