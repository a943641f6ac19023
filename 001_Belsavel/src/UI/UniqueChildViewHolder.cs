using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// This class's purpose is to manage unique views for a single gameObject heirarchy. 
	/// When a unique view is already held, any new one is destroyed. Only one should exist at a time.
	/// 
	/// This class can be overriden to detect when the unique view is hidden and remove it, but it is
	/// not required.
	/// </summary>
	public abstract class UniqueChildViewHolder : MonoBehaviour
	{
		/// <summary>
		/// The unique view held on this view heirarchy.
		/// </summary>
		private GameObject _uniqueView;
		
		/// <summary>
		/// The unique view held on this view heirarchy.
		/// </summary>
		public GameObject UniqueView{get{return _uniqueView;}}

		/// <summary>
		/// Attempts to update to a new unique view. Does not allow
		/// a new unique view while one is already held; the new one is destroyed instead.
		/// </summary>
		/// <param name='uniqueView'>game object representing a unique view</param>
		public void UpdateUniqueView(GameObject uniqueView)
		{
			// The first view wins: later views are destroyed, but the held view passed in again is
			// kept.
			if(_uniqueView != null && _uniqueView != uniqueView)
			{
				GameObject.Destroy (uniqueView);
			}
			else
			{
				_uniqueView = uniqueView;
			}
		}
	}
}
