/*
 * Swaps every Renderer and UI Image under a GameObject to a given shader, drives one float shader
 * property across them, and puts the original materials back afterwards.
 * InitializeForAnimationOnGameObject records what it swaps in an AnimationData and stores that in
 * a static map keyed by the GameObject's instance ID. The recorded items are each renderer's
 * shared material, each image's material and each TMP_Text colour.
 * UpdateRenderersOnAnimatingGameObject folds in children added later,
 * SetPropertyValueOnAnimatingGameObject pushes a value to everything recorded, and
 * ClearAnimationOnGameObject restores and forgets. Update, SetProperty and Clear do nothing for an
 * object that has no recorded data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Belsavel.Core.AnimateMaterialProperty
{
	public static class AnimateMaterialProperty
	{
		/// <summary>
		/// Shared by all callers and holds at most one AnimationData per GameObject, so this single
		/// static map tracks every object being animated.
		/// </summary>
		private static AnimationDatasByGameObject _currentlyAnimating = new AnimationDatasByGameObject();

		/// <summary>
		/// True once Initialize has stored data for this object, until Clear removes it.
		/// </summary>
		public static bool IsAnimating(GameObject targetGO)
		{
			object data = _currentlyAnimating.GetAnimationDatasForGameObject(targetGO);

			if (data != null)
			{
				return true;
			}
			return false;
		}

		public static void InitializeForAnimationOnGameObject(GameObject targetGO, string newShaderName)
		{
			// A second initialize is ignored, even with a different shader name, so the first
			// call's originals and shader stay in place.
			if (IsAnimating(targetGO))
			{
				return;
			}

			// Shader.Find returns null for an unknown name; in that case nothing is recorded and
			// IsAnimating stays false.
			Shader newShader = Shader.Find(newShaderName);
			if (newShader == null)
			{
				return;
			}

			AnimationData data = new AnimationData(newShader);

			Renderer[] renderers = targetGO.GetComponentsInChildren<Renderer>(true);
			foreach (Renderer renderer in renderers)
			{
				// The shared material is stored before the next line touches renderer.material,
				// which makes a per-renderer copy. Afterwards sharedMaterial returns that copy, so
				// the stored original is untouched and can be put back.
				data.AddMaterialForRenderer(renderer, renderer.sharedMaterial);
				renderer.material.shader = newShader;
			}

			Image[] images = targetGO.GetComponentsInChildren<Image>(true);
			foreach (Image image in images)
			{
				// The image's current material is remembered, weakly, before a fresh copy carrying
				// the new shader replaces it.
				data.AddMaterialForImage(image, image.material);
				AddNewMaterialOnImage(image, newShader);
			}

			TMP_Text[] texts = targetGO.GetComponentsInChildren<TMP_Text>(true);
			foreach (TMP_Text text in texts)
			{
				// Texts keep their material; only their colour is saved so brightness can later be
				// applied by scaling it.
				data.AddColorForText(text, text.color);
			}

			// Stored last, so an early return above leaves the object unregistered.
			_currentlyAnimating.AddAnimationDataForGameObject(targetGO, data);
		}

		public static void ClearAnimationOnGameObject(GameObject targetGO, bool restoreOriginalMaterials = true)
		{
			// With restoreOriginalMaterials false the swapped materials stay on the objects and
			// only the record is dropped.
			if (restoreOriginalMaterials)
			{
				AnimationData data = _currentlyAnimating.GetAnimationDatasForGameObject(targetGO);

				if (data == null)
				{
					return;
				}

				RestoreOriginalMaterials(targetGO, data);
			}

			_currentlyAnimating.ClearAnimationDataForGameObject(targetGO);
		}

		public static void UpdateRenderersOnAnimatingGameObject(GameObject targetGO)
		{
			AnimationData data = _currentlyAnimating.GetAnimationDatasForGameObject(targetGO);

			if (data == null)
			{
				return;
			}

			// Picks up children added since Initialize, and renderers whose shared material no
			// longer carries the animation shader, such as after a new material was assigned. For
			// those the current material is recorded as the one to restore.
			Renderer[] renderers = targetGO.GetComponentsInChildren<Renderer>(true);
			foreach (Renderer renderer in renderers)
			{
				bool shouldAddMaterial = !data.CheckIfHasRenderer(renderer);
				if (shouldAddMaterial || (renderer.sharedMaterial != null && renderer.sharedMaterial.shader != data.Shader))
				{
					data.AddMaterialForRenderer(renderer, renderer.sharedMaterial);
					renderer.material.shader = data.Shader;
				}
			}

			Image[] images = targetGO.GetComponentsInChildren<Image>(true);
			foreach (Image image in images)
			{
				// Images already recorded keep their first original; only the shader copy is
				// reapplied if the shader changed.
				bool shouldAddMaterial = !data.CheckIfHasImage(image);
				if (shouldAddMaterial || image.material.shader != data.Shader)
				{
					if (shouldAddMaterial)
					{
						data.AddMaterialForImage(image, image.material);
					}

					AddNewMaterialOnImage(image, data.Shader);
				}
			}

			TMP_Text[] texts = targetGO.GetComponentsInChildren<TMP_Text>(true);
			foreach (TMP_Text text in texts)
			{
				// Existing texts keep their first saved colour, so brightness is always computed
				// from that colour.
				bool shouldAddColor = !data.CheckIfHasText(text);
				if (shouldAddColor)
				{
					data.AddColorForText(text, text.color);
				}
			}
		}

		public static void SetPropertyValueOnAnimatingGameObject(GameObject targetGO, string propertyName, float propertyValue)
		{
			AnimationData data = _currentlyAnimating.GetAnimationDatasForGameObject(targetGO);

			if (data == null)
			{
				return;
			}

			// Renderers and images receive SetFloat; texts only react to _Brightness.
			SetPropertyOnRenderersInAnimationData(data, propertyName, propertyValue);
			SetPropertyOnImagesInAnimationData(data, propertyName, propertyValue);
			SetPropertyOnTextsInAnimationData(data, propertyName, propertyValue);
		}

		/// <summary>
		/// Copies the image's current material rather than editing it, so the recorded original is
		/// not modified; the copy is named after the shader.
		/// </summary>
		private static void AddNewMaterialOnImage(Image image, Shader newShader)
		{
			Material material = new Material(image.material);
			material.shader = newShader;
			material.name = newShader.name;
			image.material = material;
		}

		/// <summary>
		/// Walks the three record maps; entries whose component is gone fail the null check and are
		/// skipped.
		/// </summary>
		private static void RestoreOriginalMaterials(GameObject go, AnimationData animationData)
		{
			Dictionary<int, AnimationData.RendererMaterialPair>.Enumerator e1 = animationData.originalRendererMaterials.GetEnumerator();
			while (e1.MoveNext())
			{
				KeyValuePair<int, AnimationData.RendererMaterialPair> row = e1.Current;

				Renderer renderer = row.Value.renderer.Target as Renderer;

				if (renderer != null)
				{
					Material material = e1.Current.Value.material;
					// A differing sharedMaterial is the per-renderer copy made when swapping, so
					// it is destroyed before the original is reassigned.
					if (renderer.sharedMaterial != material)
					{
						UnityEngine.Object.Destroy(renderer.material);
					}
					renderer.sharedMaterial = material;
				}
			}

			Dictionary<int, AnimationData.ImageMaterialPair>.Enumerator e2 = animationData.originalImageMaterials.GetEnumerator();
			while (e2.MoveNext())
			{
				KeyValuePair<int, AnimationData.ImageMaterialPair> row = e2.Current;
				
				Image image = row.Value.image.Target as Image;

				if (image != null)
				{
					Material material = e2.Current.Value.material.Target as Material;
					// The current material is the copy from AddNewMaterialOnImage; it is destroyed
					// and replaced by the weakly held original.
					if (image.material != material)
					{
						UnityEngine.Object.Destroy(image.material);
					}
					image.material = material;
				}
			}

			Dictionary<int, AnimationData.TextColorPair>.Enumerator e3 = animationData.originalTextColors.GetEnumerator();
			while (e3.MoveNext())
			{
				KeyValuePair<int, AnimationData.TextColorPair> row = e3.Current;
				
				TMP_Text text = row.Value.text.Target as TMP_Text;

				if (text != null)
				{
					Color color = e3.Current.Value.color;
					// Restores the exact saved colour, undoing any brightness scaling.
					text.color = color;
				}
			}
		}

		private static void SetPropertyOnRenderersInAnimationData(AnimationData data, string propertyName, float value)
		{
			Dictionary<int, AnimationData.RendererMaterialPair>.Enumerator e = data.originalRendererMaterials.GetEnumerator();
			while (e.MoveNext())
			{
				Renderer renderer = e.Current.Value.renderer.Target as Renderer;
				if (renderer != null)
				{
					// sharedMaterial here is the per-renderer copy made at swap time, so only this
					// renderer changes.
					renderer.sharedMaterial.SetFloat(propertyName, value);
				}
			}
		}

		private static void SetPropertyOnImagesInAnimationData(AnimationData data, string propertyName, float value)
		{
			Dictionary<int, AnimationData.ImageMaterialPair>.Enumerator e = data.originalImageMaterials.GetEnumerator();
			while (e.MoveNext())
			{
				Image image = e.Current.Value.image.Target as Image;
				if (image != null)
				{
					image.material.SetFloat(propertyName, value);
				}
			}
		}
		
		private static void SetPropertyOnTextsInAnimationData(AnimationData data, string propertyName, float value)
		{
			// Only _Brightness affects text. It multiplies the saved colour's RGB by the value and
			// leaves alpha alone, e.g. saved (0.8, 0.6, 0.4) with value 0.5 becomes (0.4, 0.3,
			// 0.2). Scaling from the saved colour each time makes values absolute, not cumulative.
			if (propertyName == "_Brightness")
			{
				
				Dictionary<int, AnimationData.TextColorPair>.Enumerator e = data.originalTextColors.GetEnumerator();
				while (e.MoveNext())
				{
					KeyValuePair<int, AnimationData.TextColorPair> row = e.Current;

					TMP_Text text = row.Value.text.Target as TMP_Text;
					
					Color originalColor = e.Current.Value.color;
					if (propertyName == "_Brightness" && text != null)
					{
						Color color = originalColor;
						color.r *= value;
						color.g *= value;
						color.b *= value;
						text.color = color;
					}
				}
			}
		}
	}

	/// <summary>
	/// Maps a GameObject's instance ID to its AnimationData. Adding again for the same object
	/// replaces the earlier entry, and lookups for unknown objects return null.
	/// </summary>
	public class AnimationDatasByGameObject
	{
		private Dictionary<int, AnimationData> _animationDatas;

		public AnimationDatasByGameObject()
		{
			_animationDatas = new Dictionary<int, AnimationData>();
		}

		public AnimationData GetAnimationDatasForGameObject(GameObject go)
		{
			return _animationDatas.GetValueOrDefault(go.GetInstanceID());
		}

		public void AddAnimationDataForGameObject(GameObject go, AnimationData data)
		{
			_animationDatas[go.GetInstanceID()] = data;
		}

		public void ClearAnimationDataForGameObject(GameObject go)
		{
			_animationDatas.Remove(go.GetInstanceID());
		}
	}

	/// <summary>
	/// Per-GameObject record of what was swapped, with each dictionary keyed by the component's
	/// instance ID, so re-adding a component overwrites its entry. Components and image originals
	/// are held through WeakReference, while renderer originals are held directly.
	/// </summary>
	public class AnimationData
	{
		public class RendererMaterialPair
		{
			public WeakReference renderer;
			public Material material;
		}

		public class ImageMaterialPair
		{
			public WeakReference image;
			public WeakReference material;
		}

		public class TextColorPair
		{
			public WeakReference text;
			public Color color;
		}

		public Dictionary<int, RendererMaterialPair> originalRendererMaterials;
		public Dictionary<int, ImageMaterialPair> originalImageMaterials;
		public Dictionary<int, TextColorPair> originalTextColors;

		public AnimationData(Shader shader)
		{
			originalRendererMaterials = new Dictionary<int, RendererMaterialPair>();
			originalImageMaterials = new Dictionary<int, ImageMaterialPair>();
			originalTextColors = new Dictionary<int, TextColorPair>();
			Shader = shader;
		}

		public Shader Shader
		{
			get;
			private set;
		}

		public bool CheckIfHasRenderer(Renderer renderer)
		{
			return originalRendererMaterials.ContainsKey(renderer.GetInstanceID());
		}

		public bool CheckIfHasImage(Image image)
		{
			return originalImageMaterials.ContainsKey(image.GetInstanceID());
		}

		public bool CheckIfHasText(TMP_Text text)
		{
			return originalTextColors.ContainsKey(text.GetInstanceID());
		}

		public Material GetMaterialForRenderer(Renderer renderer)
		{
			RendererMaterialPair pair = originalRendererMaterials.GetValueOrDefault(renderer.GetInstanceID());

			if (pair != null)
			{
				return pair.material;
			}

			return null;
		}
		
		/// <summary>
		/// Null when the image was never recorded or its weakly held material can no longer be
		/// reached.
		/// </summary>
		public Material GetMaterialForImage(Image image)
		{
			ImageMaterialPair pair = originalImageMaterials.GetValueOrDefault(image.GetInstanceID());

			if (pair != null)
			{
				return pair.material.Target as Material;
			}

			return null;
		}

		/// <summary>
		/// Falls back to white when the text was never recorded.
		/// </summary>
		public Color GetColorForText(TMP_Text text)
		{
			TextColorPair pair = originalTextColors.GetValueOrDefault(text.GetInstanceID());
			
			if (pair != null)
			{
				return pair.color;
			}
			
			return Color.white;
		}

		public void AddMaterialForRenderer(Renderer renderer, Material material)
		{
			originalRendererMaterials[renderer.GetInstanceID()] = new RendererMaterialPair { renderer = new WeakReference(renderer), material = material };
		}
		
		public void AddMaterialForImage(Image image, Material material)
		{
			originalImageMaterials[image.GetInstanceID()] = new ImageMaterialPair { image = new WeakReference(image), material = new WeakReference(material) };
		}

		public void AddColorForText(TMP_Text text, Color color)
		{
			originalTextColors[text.GetInstanceID()] = new TextColorPair { text = new WeakReference(text), color = color };
		}
	}
}
