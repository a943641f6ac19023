using System.Collections;
using UnityEngine;

namespace Belsavel.Audio
{
	/// <summary>
	/// Plays the app's sounds. A sound effect is the clip of that name under Resources, played once
	/// at the given volume, after the given delay in seconds; a name with no clip plays nothing. The
	/// music master volume scales the background music (an ad mutes it and restores it).
	/// </summary>
	public class AudioController : Singleton<AudioController>
	{
		private AudioSource _sfxSource;
		private float _masterVolumeMusic = 1.0f;

		public float MasterVolumeMusic
		{
			get { return _masterVolumeMusic; }
		}

		public void SetMasterVolumeMusic(float volume)
		{
			_masterVolumeMusic = Mathf.Clamp01(volume);
		}

		public void PlaySFX(string clipName, float volume = 1f, float delay = 0f)
		{
			if (string.IsNullOrEmpty(clipName))
			{
				return;
			}
			AudioClip clip = Resources.Load<AudioClip>(clipName);
			if (clip == null)
			{
				return;
			}
			if (delay > 0f)
			{
				StartCoroutine(PlayAfterDelay(clip, volume, delay));
			}
			else
			{
				Play(clip, volume);
			}
		}

		private IEnumerator PlayAfterDelay(AudioClip clip, float volume, float delay)
		{
			yield return new WaitForSeconds(delay);
			Play(clip, volume);
		}

		private void Play(AudioClip clip, float volume)
		{
			if (_sfxSource == null)
			{
				_sfxSource = gameObject.AddComponent<AudioSource>();
			}
			_sfxSource.PlayOneShot(clip, volume);
		}
	}
}
