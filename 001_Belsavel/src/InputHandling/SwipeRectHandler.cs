/*
 * A swipe handler that only responds to touches tied to a RectTransform. It tests touches against
 * the camera tagged UICamera, which it finds in Awake.
 */
using UnityEngine;

namespace Belsavel.InputHandling
{
    public class SwipeRectHandler : Belsavel.InputHandling.SwipeHandler
    {
        [SerializeField] private RectTransform _swipeRect;

        private Camera _cam;

        public Vector2 ConvertToViewportSpace(Vector2 screenCoordinates)
        {
            return _cam.ScreenToViewportPoint(screenCoordinates);
        }


        private void Awake()
        {
            // If several cameras carry the tag, the last one wins. If none does, _cam stays null.
            for (int i = 0; i < Camera.allCamerasCount; ++i)
            {
                Camera cam = Camera.allCameras[i];
                if (cam.CompareTag("UICamera"))
                {
                    _cam = cam;
                }
            }
        }

        protected override bool ShouldHandleTouchEvent(global::Belsavel.InputHandling.TouchInput.TouchEventData eventData)
        {
            return WithinRect(eventData);
        }

        protected override bool ShouldHandleTouchEventEnd(global::Belsavel.InputHandling.TouchInput.TouchEventData eventData)
        {
            return WithinRect(eventData);
        }

        private bool WithinRect(global::Belsavel.InputHandling.TouchInput.TouchEventData eventData)
        {
            // A touch is handled when either its current position or the swipe's start is inside
            // the rect, so a swipe that leaves the rect keeps being tracked. A null rect rejects
            // every touch.
            return _swipeRect != null && (RectTransformUtility.RectangleContainsScreenPoint(_swipeRect, eventData.TouchPosition, _cam) ||
                RectTransformUtility.RectangleContainsScreenPoint(_swipeRect, StartPosition, _cam));
        }
    }
}
