/*
 * Drives a BezierScrollView as one tween track. Each tween run scrolls the view by NumSymbols
 * spacing steps, with the motion shaped by an animation curve. Position is tracked as a running
 * distance, so the view only receives the change since the last update. On completion, the end
 * distance carries over as the start of the next run.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
    [RequireComponent(typeof(BezierScrollView))]
    public class TweenReelScroll : TweenBase
    {
        private BezierScrollView _cachedScrollView = null;

        [SerializeField]
        private AnimationCurve TweenScroll = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);

        [SerializeField]
        private int _numSymbols = 10;

        private float _prevDistance = 0.0f;
        private float _startOffset = 0.0f;

        public int NumSymbols
        {
            get { return _numSymbols; }
            set { _numSymbols = value; }
        }

        public BezierScrollView ScrollView
        {
            get { return _cachedScrollView; }
        }

        private float TotalDistance
        {
            // NumSymbols is read on every call, so changing it during a run rescales the remaining
            // motion.
            get { return ScrollView.SpacingStep * NumSymbols; }
        }

        protected override void Awake()
        {
            base.Awake();
            _cachedScrollView = this.GetRequiredComponent<BezierScrollView>();

            // Subscribed here and removed in OnDestroy.
            ParentController.OnCompleteEvent += HandleOnComplete;
        }

        private void OnDestroy()
        {
            ParentController.OnCompleteEvent -= HandleOnComplete;
        }

        public override void UpdateTween(float clipTime)
        {
            // Values at or past 1 are skipped here; HandleOnComplete applies the final position
            // instead.
            if (clipTime < 1)
            {
                UpdateScrollPositions(clipTime);
            }
        }

        private void HandleOnComplete()
        {
            UpdateScrollPositions(1);
            // Advancing the offset makes the next run start where this one ended. Example: a
            // spacing of 100 and 10 symbols give 1000 per run, so the second run spans 1000 to
            // 2000.
            _startOffset += TotalDistance;
        }

        private void UpdateScrollPositions(float clipTime)
        {
            float startValue = _startOffset;
            float move = TweenScroll.Evaluate(clipTime) * TotalDistance;
            float currentDistance = startValue + move;

            // Only the change since the previous update is applied, so the view stays in step
            // however many frames a run spans.
            float deltaDistance = currentDistance - _prevDistance;
            _prevDistance = currentDistance;

            ScrollView.UpdateElementPositions(-deltaDistance);
        }
    }
}
