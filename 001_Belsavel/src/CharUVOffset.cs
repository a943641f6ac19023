using UnityEngine;
using System.Collections.Generic;

// Assign this to your character.
// Note that this assumes you will be using multiple materials.

public class CharUVOffset : MonoBehaviour
{
    /// <summary>
    /// Indices into materials for slot one and slot two.
    /// </summary>
    private const int kMtlOne = 0;
    private const int kMtlTwo = 1;

    public List<Material> materials = null;                            /* A list of materials that you will be using. Assign these manually in the editor. */
    public List<Vector2> offsets = null;                               /* The UV offsets. */

    /*
     * This will assign the offset to the material slot one . 
     */
    public void OffsetUVFirstMtl(int offsetIndex)
    {
        // Checks materials.Count but not offsets.Count; an offsetIndex outside offsets throws. A
        // null materials list also throws here.
        if (materials.Count >= 1)               // Prevent errors.
        {
            if (materials[kMtlOne] == null)     // Prevent errors.
            {
                Debug.Log("Please assign a material to mtl 1!");                
                return;
            }
            // Changes the shared material asset, so every renderer that uses this material moves
            // too.
            materials[kMtlOne].SetTextureOffset("_MainTex", offsets[offsetIndex]);
        }
        else
        {
            Debug.Log("You have not specified enough materials!");
            return;
        }
    }

    /*
     * This will assign the offset to the material slot two . 
     */
    public void OffsetUVSecondMtl(int offsetIndex)
    {
        // The second slot needs at least two entries in materials.
        if (materials.Count >= 2)               // Prevent errors.
        {
            if (materials[kMtlTwo] == null)     // Prevent errors.
            {
                Debug.Log("Please assign a material to mtl 2!");
                return;
            }

            materials[kMtlTwo].SetTextureOffset("_MainTex", offsets[offsetIndex]);
        }
        else
        {
            Debug.Log("You have not specified enough materials!");
            return;
        }
    }    
}
