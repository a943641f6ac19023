/*
 * Bakes each vertex's position into its vertex colour, with alpha 1, on the shared mesh once at
 * Start, in edit mode as well as play mode.
 */
using UnityEngine;

namespace Belsavel.Core.Graphics
{
	[ExecuteInEditMode]
	public class StoreVertPositions: MonoBehaviour
	{
		void Start ()
		{
			SetVertColors();
		}
		
		void SetVertColors ()
		{
			Mesh mesh = GetComponent<MeshFilter>().sharedMesh;
			Vector3[] vertices = mesh.vertices;
			Color[] colors = new Color[vertices.Length];
			
			for (var i = 0;i < vertices.Length;i++)
			{
				colors [i] = new Color (vertices [i].x, vertices [i].y, vertices [i].z, 1);
			}
			
			mesh.colors = colors;
		}
	}
}
