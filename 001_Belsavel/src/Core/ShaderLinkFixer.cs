using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Rebinds every shared material on this renderer to its shader found by name, then removes
    /// itself, so it runs once per object.
    /// </summary>
    public class ShaderLinkFixer : MonoBehaviour
    {
        // Use this for initialization
        private void Start()
        {
            Renderer renderer = gameObject.GetComponent<Renderer>();

            // Nothing to fix, so the component removes itself at once.
            if ( renderer == null || renderer.sharedMaterials == null )
            {
                Destroy( this );
                return;
            }

            Material[] materials = renderer.sharedMaterials;
            string[] existingShaders = new string[ materials.Length ];

            // Get all the shaders before fixing the link fail
            for ( int i = 0; i < materials.Length; ++i )
            {
                existingShaders[ i ] = materials[ i ].shader.name;
            }

            // link fail bug happens with material re-sync via Profiling?, fix it by rebinding shaders incase it's trashed
            for ( int i = 0; i < materials.Length; ++i )
            {
                materials[ i ].shader = Shader.Find( existingShaders[ i ] );
            }
            Destroy( this );
        }
    }
}
