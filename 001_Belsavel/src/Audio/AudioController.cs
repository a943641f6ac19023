using UnityEngine;

namespace Belsavel.Audio
{
	/// <summary>
	/// The app's sound player. The music master volume scales the background music (an ad mutes
	/// it and restores it). The engine stand-in has no audio output, so sound effects are only
	/// logged.
	/// </summary>
	public class AudioController : Singleton<AudioController>
	{
		private float _masterVolumeMusic = 1.0f;

		public float MasterVolumeMusic
		{
			get { return _masterVolumeMusic; }
		}

		public void SetMasterVolumeMusic(float volume)
		{
			_masterVolumeMusic = Mathf.Clamp01(volume);
		}

		public void PlaySFX(string soundName, float volume, float delay)
		{
			Debug.Log("SFX " + soundName + " volume " + volume + " delay " + delay);
		}
	}
}
