// Stand-in for Mesh Baker (MB3/MB2, an outside Unity package that merges many renderers into one
// mesh). It keeps the list of objects it would bake and counts its applies; no mesh is built.
// OnReceiveMemoryWarning is the project's own addition to the package.
using System.Collections.Generic;
using UnityEngine;

public class MB2_TextureBakeResults : ScriptableObject
{
}

public class MB3_MeshBakerCommon : MonoBehaviour
{
	readonly List<GameObject> _objectsToBake = new List<GameObject>();

	public MB2_TextureBakeResults textureBakeResults;

	/// <summary>Not a package member: the objects now in the combined mesh.</summary>
	public List<GameObject> objectsToBake
	{
		get { return _objectsToBake; }
	}

	/// <summary>Not a package member: how many times Apply ran.</summary>
	public int applyCount { get; private set; }

	public void ClearMesh()
	{
		_objectsToBake.Clear();
	}

	public bool AddDeleteGameObjects(GameObject[] gos, GameObject[] deleteGOs, bool disableRendererInSource)
	{
		if (deleteGOs != null)
			foreach (GameObject go in deleteGOs)
				_objectsToBake.Remove(go);
		if (gos != null)
			foreach (GameObject go in gos)
				if (go != null && !_objectsToBake.Contains(go))
					_objectsToBake.Add(go);
		return true;
	}

	public void Apply()
	{
		applyCount++;
	}

	public void OnReceiveMemoryWarning()
	{
	}
}

public class MB2_UpdateSkinnedMeshBoundsFromBounds : MonoBehaviour
{
	public List<GameObject> objects = new List<GameObject>();
}
