/*
 * Extends CTABehaviour so the loaded CTA responds to taps. Taps go either to a listener object or
 * to an ICTATap delegate through CTATapResponder. Each ShowTappableCTAForState overload clears the
 * other target before showing.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.InputHandling;
using UnityEngine;

namespace Belsavel.CellBoard
{
	public class CTATappableBehaviour : CTABehaviour
	{
		private GameObject _tapListener;
		private ICTATap _tapDelegate;

		public float tapDetectionSize = 0.4f;

		public void ShowTappableCTAForState(string stateName, ICTATap tapDelegate)
		{
			_tapDelegate = tapDelegate;
			_tapListener = null;

			ShowCTAForState(stateName);
		}

		public void ShowTappableCTAForState(string stateName, GameObject tapListener)
		{
			_tapListener = tapListener;
			_tapDelegate = null;

			ShowCTAForState(stateName);
		}

		protected override void SetUpCTAGameObject(UnityEngine.GameObject ctaObject)
		{
			base.SetUpCTAGameObject(ctaObject);

			TappableObject tappableObject = _ctaObject.GetOrAddComponent<TappableObject>();
			tappableObject.listener = _tapListener;

			BoxCollider box = _ctaObject.GetComponent<BoxCollider>();
			// An existing collider is kept. A new one is a cube with sides of tapDetectionSize,
			// raised by that same size, so 0.4 gives a centre of (0, 0.4, 0).
			if (box == null)
			{
				box = _ctaObject.AddComponent<BoxCollider>();
				box.size = Vector3.one * tapDetectionSize;
				box.center = Vector3.up * tapDetectionSize;
			}

			if (_tapDelegate != null)
			{
				CTATapResponder tapResponder = ctaObject.GetOrAddComponent<CTATapResponder>();
				tapResponder.OnTapDelegate = _tapDelegate;
			}
			else
			{
				ctaObject.RemoveComponent<CTATapResponder>();
			}
		}
	}
}
