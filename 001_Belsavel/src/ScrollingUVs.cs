/*
 * Scrolls the main texture offset of every child renderer's materials at a constant speed. It
 * writes either to per-renderer material copies gathered once at Start or directly to the shared
 * materials.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScrollingUVs: MonoBehaviour
{
	public Vector2 origin = new Vector2(0f, 0f);
	public Vector2 speed = new Vector2(0f, 0f);

	/// <summary>
	/// When true, the change reaches every object that uses the same materials.
	/// </summary>
	public bool modifySharedMaterial;

	private Vector2 offset = new Vector2(0f, 0f);
	private List<Material> materials;
	private Renderer[] renderers;

	void Start()
	{
		renderers = GetComponentsInChildren<Renderer>();
		if (modifySharedMaterial == false) {
			materials = new List<Material> ();
			// Reading materials yields per-renderer instances, and only renderers present at Start
			// are collected.
			for (int r=0; r < renderers.Length; r++) {
				for (int m=0; m < renderers [r].materials.Length; m++) {
					materials.Add (renderers [r].materials [m]);
				}
			}
		}

		offset = origin;
	}

	// Update is called once per frame
	void Update ()
	{
		offset += speed * Time.deltaTime;
		// Wraps each axis into [0, 1), e.g. 0.95 plus 0.1 gives 0.05, so the offset stays bounded.
		offset.Set (Mathf.Repeat (offset.x, 1f), Mathf.Repeat (offset.y, 1f));
		if (modifySharedMaterial == false) {
			for(int i = 0; i < materials.Count; i++)
			{
				materials[i].mainTextureOffset = offset;
			}
		} else {
			for(int r = 0; r < renderers.Length; r++)
			{
				for(int m = 0; m < renderers[r].sharedMaterials.Length; m++)
				{
					renderers[r].sharedMaterials[m].mainTextureOffset = offset;
				}
			}
		}
	}
}
