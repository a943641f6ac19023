/*
 * Hook run by MeshBakerManager after asset linking; by default it finishes immediately.
 */
using System.Collections;
using UnityEngine;

namespace Belsavel.Core
{
	public abstract class MeshBakerManagerConfigurator : MonoBehaviour
	{
		public virtual IEnumerator Configure(MeshBakerManager meshBakerManager)
		{
			yield break;
		}
	}
}
