/*
 * Resolve returns AudioController.Instance on every call and keeps no reference of its own.
 */
namespace Belsavel.Audio
{
	public static class AudioControllerLocator
	{
		public static AudioController Resolve()
		{
			return AudioController.Instance;
		}
	}
}
