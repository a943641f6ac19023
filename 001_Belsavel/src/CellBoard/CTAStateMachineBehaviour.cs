using Belsavel.Core;
using Belsavel.CellBoard;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.CellBoard
{
	public class CTAStateMachineBehaviour : StateMachineBehaviour
	{
		// Allow for custom state name finding (from a custom CTA info)
		// If we leave this blank, we will use changes based on state class names (e.g. State_Idle, State_Construction)
		public string ctaStateName = string.Empty;

		// Allow looking for a transform to over ride this one
		public bool shouldLookForAnchor = false;

		// Allow an offset of our position if we find an anchor point
		public Vector3 ctaOffset;

		private CTABehaviour _cta = null;

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (string.IsNullOrEmpty(ctaStateName))
			{
				// With no name set, the state class name is used and then kept for later entries.
				ctaStateName = GetType().Name;
			}

			// Add the CTA to our parent class
			GameObject childObject = animator.transform.AddChild("CTA");
			_cta = childObject.GetOrAddComponent<CTABehaviour>();
			_cta.ShowCTAForState(ctaStateName);

			if (shouldLookForAnchor)
			{
				SetCTAPosition(_cta.transform, animator.gameObject);
			}

			// Offset the CTA
			_cta.transform.localPosition += ctaOffset;
		}

		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (_cta != null)
			{
				// Hides the art and removes the child object created on entry.
				_cta.HideCTA();
				Destroy(_cta.gameObject);
				_cta = null;
			}
		}

		private void SetCTAPosition(Transform ctaTransform, GameObject baseParent)
		{
			if (baseParent == null)
			{
				return;
			}

			// Try to get the transform holder for the c t a position node
			TransformHolder ctaPositionHolder = baseParent.GetComponentInChildren<TransformHolder>();

			if (ctaPositionHolder == null)
			{
				return;
			}

			// position the transform to the holder
			ctaTransform.position = ctaPositionHolder.transformRef.position;
	    }
	}
}
