/*
 * Saves and restores the shared materials of every renderer under a parent object, inactive ones
 * included, as snapshots under string keys. Each snapshot maps renderer name to material. A later
 * Restore with the same key puts those materials back on the renderers whose names match.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    public class MaterialCache
    {
        /// <summary>
        /// Maps snapshot key to a map from renderer name to material. Renderers that share a name
        /// share one entry, so the last one found wins on Save, and all of them get that material
        /// on Restore.
        /// </summary>
        private Dictionary<string, Dictionary<string, Material>> _cache;
        private GameObject _parent;

        public MaterialCache(GameObject parent)
        {
            _parent = parent;
            _cache = new Dictionary<string, Dictionary<string, Material>>();
        }

        public void Clear()
        {
            _cache.Clear();
        }

        public bool Exists(string key)
        {
            return _cache.ContainsKey(key);
        }

        public void Save(string key, bool overwrite = true)
        {
            if(_parent == null)
                return;

            // With overwrite false, an existing snapshot stays as it is. Otherwise its map is
            // emptied and refilled, so renderers removed since the last Save drop out of it.
            if(!overwrite && Exists(key))
                return;

            Dictionary<string, Material> cachedMaterial = null;
            if(_cache.TryGetValue(key, out cachedMaterial))
            {
                cachedMaterial.Clear();
            }
            else
            {
                cachedMaterial = new Dictionary<string, Material>();
                _cache[key] = cachedMaterial;
            }

            //get ALL children renderers and their associated materials.
            Renderer[] renderers = _parent.GetComponentsInChildren<Renderer>(true);

            foreach (Renderer renderer in renderers)
            {
                // Renderers without a shared material are left out, so Restore leaves them as they
                // are.
                if(renderer.sharedMaterial != null)
                    cachedMaterial[renderer.name] = renderer.sharedMaterial;
            }
        }

        public void Restore(string key)
        {
            if(_parent == null)
                return;

            if(key == null || _cache == null || !_cache.ContainsKey(key))
                return;

            Dictionary<string, Material> cachedMaterial = _cache[key];

            Renderer[] renderers = _parent.GetComponentsInChildren<Renderer>(true);

            foreach(Renderer meshRenderer in renderers)
            {
                if(_cache.Count <= 0)
                    continue;

                Material material = null;
                // Renderers missing from the snapshot, such as ones added after Save, keep their
                // current material.
                if(!cachedMaterial.TryGetValue(meshRenderer.name, out material))
                    continue;

                meshRenderer.sharedMaterial = material;

                //unity the mac, after the unity 4 upgrade will fail to render an object with shader switching with the Scene/Profiling
                //a work around to fix it is to link-fail with the shader.
                string currentShaderName = meshRenderer.sharedMaterial.shader.name;
                meshRenderer.sharedMaterial.shader = Shader.Find(currentShaderName);
            }
        }
    }
}
