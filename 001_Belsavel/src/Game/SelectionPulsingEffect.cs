/*
 * Pulses the colour of every child renderer's material while the object is selected and fades it
 * back when deselected. Selection callbacks flip IsPulsing, and Update turns elapsed time into a 0
 * to 1 lerp between two colours.
 */
using UnityEngine;
using Belsavel.InputHandling;

namespace Belsavel.Game
{
	public class SelectionPulsingEffect: MonoBehaviour, ISelectionSubscriber
	{
		/// <summary>
		/// Equals 4π, so with frequency 1 the sine completes one cycle every half second.
		/// </summary>
		private static float pi4 = 2.0f * Mathf.PI * 2.0f;
		private float timer;
		private bool isPulsing;
		private float lerp;
		
		public Color colorStart = Color.black;
		public Color colorEnd = Color.gray;
		
		public float frequency = 1f;
		public float disableSpeed = 0.75f;
		
		private bool IsPulsing 
		{
			get 
			{
				return isPulsing;
			}
			
			set
			{
				isPulsing = value;
				if (isPulsing)
				{
					// Resetting the timer starts each pulse at sin 0, which is a lerp of 0.5.
					timer = 0f;
				}
			}
		}
		
		
		void Start ()
		{
			// Raises RGB by one in Start, so default black becomes (1, 1, 1) and grey at 0.5
			// becomes 1.5.
			colorStart = new Color(colorStart.r+1, colorStart.g+1, colorStart.b+1, colorStart.a);
			colorEnd = new Color(colorEnd.r+1, colorEnd.g+1, colorEnd.b+1, colorEnd.a);
		}
		
		public void OnManagedSelection()
		{
			IsPulsing = true;
		}
		
		public void OnManagedDeselection()
		{
			IsPulsing = false;
		}
		
		public bool IsActive()
		{
			return enabled;
		}
		
		private void UpdateMaterials()
		{
			Renderer[] renderers = GetComponentsInChildren<Renderer>();
			if (renderers == null)
			{
				return;
			}
			
			foreach (Renderer r in renderers)
			{
				// Reading material gives each renderer its own copy, so shared materials are not
				// recoloured.
				r.material.color = Color.Lerp(colorStart, colorEnd, lerp);
			}
		}
		
		// Update is called once per frame
		void Update ()
		{
			if (frequency == 0f)
			{
				return;
			}
			
			if (isPulsing)
			{
				timer += Time.deltaTime;
				lerp = Mathf.Sin(timer * pi4 * frequency) / 2f + 0.5f;
				UpdateMaterials();
			}
			else if (lerp != 0f)
			{
				// Fades at 4π × frequency × disableSpeed per second, about 9.4 with the defaults,
				// so from 1 it reaches 0 in roughly 0.11 s.
				lerp = Mathf.Clamp(lerp - Time.deltaTime * pi4 * frequency * disableSpeed, 0f, 1f);
				UpdateMaterials();
			}
		}
	}
}
