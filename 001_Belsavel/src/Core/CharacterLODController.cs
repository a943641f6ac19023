/*
 * Picks a mesh and material for this object's SkinnedMeshRenderer each frame from its squared
 * distance to the main camera. distances holds band limits, and lodMeshes and materials each hold
 * one entry more than distances. Start checks those counts and disables the component on a
 * mismatch. Start then squares the limits, so the per-frame test needs no square root.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class CharacterLODController : MonoBehaviour
    {
        public Mesh[] lodMeshes;
        public Material[] materials;

        public float[] distances;
        private float[] distancesSquared;
        private Vector3 camPos;
        
        
        // Use this for initialization
        private void Start()
        {
            if (lodMeshes.Length != distances.Length + 1)
            {
                Debug.LogWarning(string.Format("{0}: doesn't have proper inputs.  Make sure the number of meshes is one more than the number of distances.", this.name));
                this.enabled = false;
                return;
            }
            
            if (lodMeshes.Length != materials.Length)
            {
                Debug.LogWarning(string.Format("{0}: doesn't have proper inputs.  Make sure the number of meshes is equal to the number of materials.", this.name));
                this.enabled = false;
                return;
            }

            distancesSquared = new float[distances.Length];
            for (int i = 0; i < distances.Length; ++i)
            {
                distancesSquared[i] = distances[i] * distances[i];
            }
        }
        
        // Update is called once per frame
        private void Update()
        {
            camPos = Camera.main.transform.position;
            SkinnedMeshRenderer mesh = GetComponent<SkinnedMeshRenderer>();
            float distanceSquared = (camPos - transform.position).sqrMagnitude;
            float bandDistanceSquared = float.MaxValue;
            float prevDistanceSquared = float.MaxValue;

            int i;
            // The limits are read in descending order. For distances {20, 10} and three meshes at
            // 15 units (225), i=0 fails 225>400. Then i=1 passes 225>100 and 225<400 and picks
            // index 3-1-1=1. At 25 units (625), i=0 picks index 2.
            for (i = 0; i < distancesSquared.Length; ++i)
            {
                bandDistanceSquared = distancesSquared[i];
                if (distanceSquared > bandDistanceSquared && distanceSquared < prevDistanceSquared)
                {
                    mesh.sharedMesh = lodMeshes[lodMeshes.Length - i - 1];
                    GetComponent<Renderer>().material = materials[lodMeshes.Length - i - 1];
                }
            
                prevDistanceSquared = bandDistanceSquared;
                
            }
            
            // After the loop, prevDistanceSquared holds the last and smallest limit. Anything
            // closer than it, other than exactly at the camera, gets index 0, for example 5 units
            // (25<100).
            if (distanceSquared > 0 && distanceSquared < prevDistanceSquared)
            {
                mesh.sharedMesh = lodMeshes[0];
                GetComponent<Renderer>().material = materials[0];
            }
        }
    }
}
