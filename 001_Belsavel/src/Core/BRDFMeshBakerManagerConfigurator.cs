/*
 * Configures a MeshBakerManager by loading the PNG named by meshbakerBrdfTexture through
 * AssetManager and setting it as _BrdfMap on the shared material of the manager's skinned mesh. As
 * a coroutine it waits for the load, and an empty name or a load error leaves the material
 * unchanged.
 */
using UnityEngine;
using System.Collections;

namespace Belsavel.Core
{
    public class BRDFMeshBakerManagerConfigurator : MeshBakerManagerConfigurator {
        public string meshbakerBrdfTexture;

        override public IEnumerator Configure(MeshBakerManager meshBakerManager)
        {
            if (!string.IsNullOrEmpty(meshbakerBrdfTexture))
            {
                AssetLoadRequest texturelRequest = AssetManager.Instance.LoadAsset(meshbakerBrdfTexture + ".png", null, true);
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
