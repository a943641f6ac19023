/*
 * Tweens a color property on a MeshRenderer's shared material, so every renderer using that
 * material changes. UpdateTween maps the clip time through a curve and interpolates from Source to
 * Target in the chosen color space. When smoothing is on, the parent controller's complete or
 * reset event copies the material's current color into Source, so the next play starts where the
 * last one stopped.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
	public class TweenShaderTint : TweenBase, ITargetable<Color>
	{
		[SerializeField] private MeshRenderer _renderer;
		/// <summary>
		/// Its output is used as an unclamped t, so curve values above 1 or below 0 overshoot past
		/// Target or Source; the default linear curve passes clipTime through unchanged.
		/// </summary>
		[SerializeField] private AnimationCurve TweenColorOverTime = AnimationCurve.Linear(0, 0, 1, 1);
		[SerializeField] private Color _startColor = Color.white;
		[SerializeField] private Color _targetColor = Color.white;
		[SerializeField] private ColorSpace _colorSpace = ColorSpace.RGB;

		[SerializeField] private bool _smoothTweenFromSubsequentPlays = false;
		/// <summary>
		/// Shader property name used both to read the color back and to write each frame's color.
		/// </summary>
		[SerializeField] private string _targetColorProperty = "_Color";

		public enum ColorSpace
		{
			RGB,
			HSV,
			XYZ,
			CIELab,
		}

		public bool SmoothTweenFromSubsequentPlays
		{
			get { return _smoothTweenFromSubsequentPlays; }
			set { _smoothTweenFromSubsequentPlays = value; }
		}

		public string TargetColorProperty
		{
			get { return _targetColorProperty; }
			set { _targetColorProperty = value; }
		}

		public Color Source
		{
			get { return _startColor; }
			set { _startColor = value; }
		}

		public Color Target
		{
			get { return _targetColor; }
			set { _targetColor = value; }
		}

		protected override void Awake()
		{
			base.Awake();

			// Completion and reset share one handler; ParentController is used only after
			// base.Awake has run.
			ParentController.OnCompleteEvent += HandleOnComplete;
			ParentController.OnResetEvent += HandleOnComplete;
		}

		void OnDestroy()
		{
			ParentController.OnCompleteEvent -= HandleOnComplete;
			ParentController.OnResetEvent -= HandleOnComplete;
		}

		void HandleOnComplete()
		{
			if (SmoothTweenFromSubsequentPlays && _renderer != null && _renderer.sharedMaterial != null)
			{
				Source = _renderer.sharedMaterial.GetColor(TargetColorProperty);
			}
		}

		public override void UpdateTween(float clipTime)
		{
			float t = TweenColorOverTime.Evaluate(clipTime);
			if (_renderer != null && _renderer.sharedMaterial != null)
			{
				// With RGB and t = 0.5, white (1,1,1,1) to black (0,0,0,1) gives (0.5,0.5,0.5,1).
				Color color = LerpUnclamped(_colorSpace, Source, Target, t);
				_renderer.sharedMaterial.SetColor(TargetColorProperty, color);
			}
		}

		private static Color LerpUnclamped(ColorSpace colorSpace, Color start, Color end, float t)
		{
			switch (colorSpace)
			{
				case ColorSpace.HSV:
					return ColorHSV.LerpUnclamped(start, end, t);
				case ColorSpace.XYZ:
					return ColorXYZ.LerpUnclamped(start, end, t);
				case ColorSpace.CIELab:
					return ColorCIELab.LerpUnclamped(start, end, t);
				// RGB and any other enum value fall through to Color.LerpUnclamped, which
				// interpolates all four channels, alpha included.
				default:
					return Color.LerpUnclamped(start, end, t);
			}
		}
	}
}
