/*
 * Squashes and stretches an object's scale in a short damped wobble after a tap. StartJiggle
 * enables the component, which registers HandleUpdate with UnityLifecycleHelper. Mesh merging on
 * the object's Cell is paused until StopJiggle disables the component again.
 */
using Belsavel.CellBoard;
using UnityEngine;

namespace Belsavel.Core
{
	public class TapBounce: MonoBehaviour
	{
		public float jiggleFadeSpeed = 0.08f;
		public float jiggleFrequency = 2f * Mathf.PI * 2f;
		public float jiggleAmount = 0f;
		public float timeDelta = 0.01666f;
		
		private float _proceduralJiggle = 0f;
		private Vector3 startScale;
		private Cell _cell;
		

		public float scaleX = 1f;
		public float scaleY = 1f;
		public float scaleZ = 1f;
		
		void Start ()
		{
			startScale = transform.localScale;
			_cell = gameObject.GetComponent<Cell>();
			// Off until StartJiggle, so no update is registered while idle.
			enabled = false;
		}
		
		void OnEnable()
		{
			UnityLifecycleHelper.RegisterForUpdate(this.HandleUpdate);
		}

		void OnDisable()
		{
			UnityLifecycleHelper.UnregisterForUpdate(this.HandleUpdate);
		}

		private void HandleUpdate()
		{
			if (_proceduralJiggle == 0f) 
			{
				StopJiggle ();
				return;
			}
			// Decays by jiggleFadeSpeed per update: from 1 at 0.08 it reaches 0 after 13 updates,
			// and the next update stops.
			_proceduralJiggle = Mathf.Max (_proceduralJiggle - jiggleFadeSpeed, 0f);
			// With jiggleFrequency 4π the cosine runs two cycles as the envelope falls from 1 to
			// 0, and the amplitude shrinks with it. The default jiggleAmount of 0 gives no visible
			// change.
			float jiggle = Mathf.Cos (_proceduralJiggle * jiggleFrequency) * timeDelta * jiggleAmount;
			jiggle *= _proceduralJiggle;
			// Y moves opposite to X and Z, so the object squashes as it widens.
			transform.localScale = new Vector3 (startScale.x + jiggle * scaleX, startScale.y - jiggle * scaleY, startScale.z + jiggle * scaleZ);
		}
		
		void OnObjectTapEnded ()
		{
			StartJiggle ();
		}
		
		public void StartJiggle ()
		{
			_proceduralJiggle = 1f;
			enabled = true;
			if (_cell != null && _cell.MeshMergeController != null) {
				_cell.MeshMergeController.DisableMerge ();
			}
		}
		
		public void StopJiggle ()
		{
			enabled = false;
			if (_cell != null && _cell.MeshMergeController != null) {
				_cell.MeshMergeController.ReenableMerge ();
			}
		}
	}
}
