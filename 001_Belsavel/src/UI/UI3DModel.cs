using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// A 3D model drawn into a UI image; its IUI3DModelDelegate says how, and hears when the image
	/// has been repacked.
	/// </summary>
	public class UI3DModel : MonoBehaviour
	{
		public IUI3DModelDelegate Delegate { get; set; }
	}
}
