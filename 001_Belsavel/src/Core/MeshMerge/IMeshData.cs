/*
 * A source mesh, its renderer, and whether it is skinned.
 */
using UnityEngine;

namespace Belsavel.Core.MeshMerge {
public interface IMeshData {
	Mesh OriginalMesh { get; }
	Renderer OriginalMeshRenderer { get; }
	bool IsSkinned { get; }
}
}
