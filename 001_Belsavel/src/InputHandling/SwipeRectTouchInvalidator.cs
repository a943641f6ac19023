/*
 * A touch validator that is listed in TouchInput while enabled. It treats touches as valid only
 * while ViewPresentationManager is not presenting a view.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.InputHandling
{
    public class SwipeRectTouchInvalidator : Belsavel.InputHandling.TouchValidator
    {
        public SwipeRectTouchInvalidator()
            : base()
        {
        }

        public override bool IsTouchValid(Vector2 point)
        {
            return !ViewPresentationManager.Instance.IsPresenting();
        }

        void OnEnable()
        {
            TouchInput.Instance.touchValidators.Add(this);
        }

        void OnDisable()
        {
            TouchInput.Instance.touchValidators.Remove(this);
        }
    }
}
