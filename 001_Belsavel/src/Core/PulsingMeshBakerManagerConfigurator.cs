/*
 * Configures a MeshBakerManager's output material: it swaps in a copy, optionally replaces the
 * copy's shader with a named pulsing shader and sets glow and frequency, then optionally loads a
 * BRDF texture into it.
 */
using System.Collections;
using UnityEngine;

namespace Belsavel.Core
{
	public class PulsingMeshBakerManagerConfigurator : MeshBakerManagerConfigurator
	{
		public string replaceShaderName;
		public string meshbakerBrdfTexture;
		public float kPulseFrequency = 100.0f;
		public float kPulseMaxGlow = .07f;

		public override IEnumerator Configure(MeshBakerManager meshBakerManager)
		{
			// Replace the shader with our pulsing one.
			Material materialCopy = new Material(meshBakerManager.skinnedMesh.sharedMaterial);
			meshBakerManager.skinnedMesh.sharedMaterial = materialCopy;
			if (!string.IsNullOrEmpty(replaceShaderName))
			{
				Shader replaceShader = Shader.Find(replaceShaderName);
				if (replaceShader != null)
				{
					meshBakerManager.skinnedMesh.sharedMaterial.shader = replaceShader;
					meshBakerManager.skinnedMesh.sharedMaterial.SetFloat("_MaxGlow", kPulseMaxGlow);
					meshBakerManager.skinnedMesh.sharedMaterial.SetFloat("_Frequency", kPulseFrequency);
				}
				else
				{
					// If the named shader cannot be found, configuration stops here and no texture
					// is loaded.
					yield break;
				}
			}

			// If textures are needed, load them here and assign them appropriately.
			if (!string.IsNullOrEmpty(meshbakerBrdfTexture))
			{
				// The request runs as a coroutine on this component, and the texture is applied
				// only if no error is reported.
				AssetLoadRequest texturelRequest = AssetManager.Instance.LoadAsset(meshbakerBrdfTexture + ".png");
				yield return StartCoroutine(texturelRequest);

				if (string.IsNullOrEmpty(texturelRequest.Error))
				{
					Texture brdfTexture = texturelRequest.Asset<Texture>();

					meshBakerManager.skinnedMesh.sharedMaterial.SetTexture("_BrdfMap", brdfTexture);

				}
				else
				{
					yield break;
				}

			}
		}
	}
}
