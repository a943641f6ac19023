/*
 * A touch validator that is listed in TouchInput while enabled. It reports a touch as valid only
 * when a delegate is assigned and the delegate's IsExclusiveAfter is true.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.InputHandling
{
    public class SwipeRectExclusiveAfterTouchInvalidator : Belsavel.InputHandling.TouchValidator
    {       
        public IExclusiveAfterActionDelegate ExclusiveAfterActionDelegate { get; set; }

        public override bool IsTouchValid(UnityEngine.Vector2 point)
        {
            if (ExclusiveAfterActionDelegate == null)
            {
                return false;
            }

            return ExclusiveAfterActionDelegate.IsExclusiveAfter;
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
