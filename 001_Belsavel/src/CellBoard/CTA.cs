/*
 * Shows call-to-action art on its game object. A state name is mapped to a prefab name through
 * CTAInfo, loaded asynchronously, and reparented under a CTAContainer child when one exists. Each
 * behaviour keeps at most one object and one pending load, and state changes, hiding and
 * destruction cancel the load and destroy the object. A static counter shared by all behaviours
 * hides the CTA camera layer while disables outnumber enables. CTADraggableBehaviour wires tap,
 * select and drag components on the loaded object back to its host.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.InputHandling;
using UnityEngine;

namespace Belsavel.CellBoard
{
	public class CTABehaviour : MonoBehaviour
	{
		public const string kCTALayerName = "CTAs";
		public const string kCTAContainerName = "CTAContainer";
		private const int kCTAPoolLimit = 0;

		public Transform CTATransform
		{
			get
			{
				return _ctaObject.transform;
			}
		}

		// CTAs are currently global objects
		// hide / show with a global...
		private static SceneChangeResettableInt CTADisableCount = new SceneChangeResettableInt(0);

		/// <summary>
		/// Calls nest, and only the first disable hides the layer on the main camera, so two
		/// disables need two enables before the layer shows again.
		/// </summary>
		public static void DisableCTAs()
		{
			if (CTADisableCount.Value == 0 && Camera.main != null)
			{
				Camera.main.LayerCullingHide(kCTALayerName);
			}

			CTADisableCount.Value++;
		}

		public static void EnableCTAs()
		{
			// Clamped at zero so an extra enable cannot make the count negative, which would make
			// a later disable skip hiding.
			CTADisableCount.Value = MathUtils.Clamp(CTADisableCount.Value - 1, 0, int.MaxValue);
			if (CTADisableCount.Value == 0 && Camera.main != null)
			{
				Camera.main.LayerCullingShow(kCTALayerName);
			}
		}

		public static bool CTAsDisabled()
		{
			return CTADisableCount.Value > 0;
		}

		protected GameObject _ctaObject;
		private string _currentCTAState;
		private string _prefabName;
		private IPrefabLoadRequest _prefabRequest;

		void OnDestroy()
		{
			if (_prefabRequest != null)
			{
				_prefabRequest.Cancel();
			}
			PrefabLoader.DestroyObject(_ctaObject, _prefabName, kCTAPoolLimit);
		}

		public void ShowCTAForState(string stateName)
		{
			// The same state with its object already built is a no-op; a different state destroys
			// the old object before loading the new one.
			if (!string.IsNullOrEmpty(_currentCTAState) && _ctaObject != null)
			{
				if (_currentCTAState.Equals(stateName))
				{
					return;
				}
				else
				{
					PrefabLoader.DestroyObject(_ctaObject, _prefabName, kCTAPoolLimit);
					_ctaObject = null;
				}
			}

			// cancel pending load ( we could do a swap, but eh )
			if (_prefabRequest != null)
			{
				_prefabRequest.Cancel();
			}

			_currentCTAState = stateName;
			if (!string.IsNullOrEmpty(_currentCTAState))
			{
				// An unknown state leaves the name null and shows nothing, though the state is
				// still recorded.
				_prefabName = GameContextModel<CTAInfoMessage, CTAInfo>.Instance.PrefabNameForState(_currentCTAState);

				// did not find prefab name get out of here
				if (_prefabName == null)
				{
					return;
				}

				ConstructGameObject();
			}
		}

		public void RefreshContainer()
		{
			// With no object yet, this reruns ShowCTAForState with the stored state, which starts
			// a new load if a state is set.
			if (_ctaObject == null)
			{
				ShowCTAForState(_currentCTAState);
				return;
			}

			// if the CTAArt has any instances of CTAContainerName as a child put the CTA where they are
			// this is to allow the CTAArt itself to adjust the size of the outer containe and subsequently the CTA positioning
			Transform containerTransform = transform.FindRecursively(kCTAContainerName);
			if (containerTransform != null)
			{
				_ctaObject.transform.SetParent(containerTransform, false);
			}
			else
			{
				_ctaObject.transform.SetParent(transform, false);
			}
		}

		public void HideCTA()
		{
			if (_prefabRequest != null)
			{
				_prefabRequest.Cancel();
			}

			_currentCTAState = null;
			PrefabLoader.DestroyObject(_ctaObject, _prefabName, kCTAPoolLimit);
			_ctaObject = null;
			_prefabName = null;
		}

		protected virtual void SetUpCTAGameObject(GameObject ctaObject)
		{
			_ctaObject = ctaObject;

			RefreshContainer();
		}

		private void ConstructGameObject()
		{
			if (gameObject == null)
			{
				return;
			}

			// The callback clears _prefabRequest so later shows and OnDestroy see no pending load
			// to cancel.
			_prefabRequest = PrefabLoader.InstantiateOnObject(gameObject, _prefabName, delegate(GameObject newObject) {
				SetUpCTAGameObject(newObject);
				_prefabRequest = null;
			});
		}
	}

	public class CTADraggableBehaviour : CTABehaviour
	{
		private TappableObject _tappableObject;
		private DragForwardingObject _dragForwarder;

		protected override void SetUpCTAGameObject(GameObject ctaObject)
		{
			base.SetUpCTAGameObject(ctaObject);

			_tappableObject = _ctaObject.GetOrAddComponent<TappableObject>();
			_tappableObject.listener = gameObject;

			SelectableObject selectableObject = _ctaObject.GetOrAddComponent<SelectableObject>();
			selectableObject.listener = gameObject;

			_dragForwarder = _ctaObject.GetOrAddComponent<DragForwardingObject>();
			_dragForwarder.listener = gameObject;
			// The drag forwarder starts disabled, so drags are not forwarded until it is enabled.
			_dragForwarder.enabled = false;
		}
	}
}
