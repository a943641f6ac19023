// Stand-in for UnityEngine.Camera (the Unity engine): the render target. Render() draws nothing.
namespace UnityEngine
{
	public sealed partial class Camera
	{
		public RenderTexture targetTexture { get; set; }
	}
}
