/*
 * Removes a particle effect once its longest child system can have finished. On enable it takes
 * the largest duration plus start delay plus start lifetime, e.g. 2 + 0.5 + 1 = 3.5 s, then pools
 * or destroys the object.
 */
using UnityEngine;

namespace Belsavel.Core
{
	public class OneShotParticle : MonoBehaviour
	{
		public string prefabName;
		public int limit;
		public bool shouldPool;
		
		void OnEnable()
		{
			ParticleSystem[] partSys = GetComponentsInChildren<ParticleSystem>();
			
			float duration = 0f;
			for(int i = 0; i < partSys.Length; i++)
			{
				duration = Mathf.Max(partSys[i].duration+partSys[i].startDelay+partSys[i].startLifetime, duration);
			}
			Invoke("DestroyThisObject", duration);
		}
		
		void DestroyThisObject()
		{
			// Destroyed only when pooling is off or the pool's AddObject returns false.
			if (shouldPool && ObjectPoolFactory.GetObjectPool(string.Empty).AddObject(gameObject, prefabName, limit)) return;
			Destroy(gameObject);
		}
	}
}
