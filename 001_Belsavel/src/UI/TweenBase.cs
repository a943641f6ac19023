using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// One animated property driven by the TweenController on this object or a parent: the
	/// controller calls UpdateTween with the clip time (0 to 1) while it plays.
	/// </summary>
	public abstract class TweenBase : MonoBehaviour
	{
		public TweenController ParentController { get; set; }

		protected virtual void Awake()
		{
			ParentController = GetComponentInParent<TweenController>();
			if (ParentController == null)
			{
				ParentController = gameObject.AddComponent<TweenController>();
			}
		}

		public abstract void UpdateTween(float clipTime);
	}
}
