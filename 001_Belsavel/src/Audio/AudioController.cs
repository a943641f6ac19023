using System.Collections;
using System.IO;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Bingo;
using UnityEngine;

namespace Belsavel.Audio
{
	/// <summary>
	/// Plays sound effects and the background music from clips loaded through the AssetManager.
	/// A name is a sound-definition key (mapped to one of its files) or a file name; a name
	/// without an extension gets ".wav". Music and effects are scaled by their master volumes,
	/// which follow the user's sound settings.
	/// </summary>
	public class AudioController : Singleton<AudioController>
	{
		private const string kDefaultExtension = ".wav";

		private AudioSource _musicSource;
		private string _musicName;
		private float _masterVolumeMusic = 1f;
		private float _masterVolumeSFX = 1f;

		protected virtual void Awake()
		{
			_musicSource = gameObject.AddComponent<AudioSource>();
			if (GameContextModel<IUserInfoMessage, UserInfo>.Instance.HasData())
			{
				UpdateMusicVolumeWithUserSettings();
				UpdateSFXVolumeWithUserSettings();
			}
		}

		public IAudioNode PlaySFX(string name, float volume = 1f, float delay = 0f)
		{
			var node = new AudioNode();
			if (string.IsNullOrEmpty(name) || _masterVolumeSFX <= 0f)
				return node;

			StartCoroutine(PlaySFXAsync(node, FileName(name), volume, delay));
			return node;
		}

		/// <summary>Music already playing under the same name keeps playing unless restartIfSame is set.</summary>
		public void PlayBGMusic(string name, bool loop = true, bool restartIfSame = false)
		{
			if (string.IsNullOrEmpty(name))
				return;
			if (name == _musicName && _musicSource.isPlaying && !restartIfSame)
				return;

			_musicName = name;
			StartCoroutine(PlayBGMusicAsync(name, loop));
		}

		public void SetMasterVolumeMusic(float volume)
		{
			_masterVolumeMusic = volume;
			_musicSource.volume = volume;
		}

		public void UpdateMusicVolumeWithUserSettings()
		{
			SetMasterVolumeMusic(GameContextModel<IUserInfoMessage, UserInfo>.Instance.MusicSoundEnabled ? 1f : 0f);
		}

		public void UpdateSFXVolumeWithUserSettings()
		{
			_masterVolumeSFX = GameContextModel<IUserInfoMessage, UserInfo>.Instance.EffectsSoundEnabled ? 1f : 0f;
		}

		private static string FileName(string name)
		{
			var file = GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile(name);
			if (string.IsNullOrEmpty(file))
				file = name;
			return Path.HasExtension(file) ? file : file + kDefaultExtension;
		}

		private IEnumerator LoadClip(string file, AudioClip[] result)
		{
			AssetLoadRequest request = AssetManager.Instance.LoadAsset(file, typeof(AudioClip), true);
			yield return request;
			if (string.IsNullOrEmpty(request.Error))
				result[0] = request.Asset<AudioClip>();
			else
				Debug.LogWarning(string.Format("AudioController could not load {0}: {1}", file, request.Error));
		}

		private IEnumerator PlaySFXAsync(AudioNode node, string file, float volume, float delay)
		{
			float playTime = Time.time + delay;
			var clip = new AudioClip[1];
			yield return StartCoroutine(LoadClip(file, clip));
			if (clip[0] == null || node.IsStopped)
				yield break;

			if (Time.time < playTime)
				yield return new WaitForSeconds(playTime - Time.time);
			if (node.IsStopped)
				yield break;

			var source = gameObject.AddComponent<AudioSource>();
			source.clip = clip[0];
			source.volume = volume * _masterVolumeSFX;
			source.Play();
			node.Source = source;

			yield return new WaitForSeconds(clip[0].length);
			node.Stop();
		}

		private IEnumerator PlayBGMusicAsync(string name, bool loop)
		{
			var clip = new AudioClip[1];
			yield return StartCoroutine(LoadClip(FileName(name), clip));
			// A later call has asked for other music meanwhile.
			if (clip[0] == null || name != _musicName)
				yield break;

			_musicSource.Stop();
			_musicSource.clip = clip[0];
			_musicSource.loop = loop;
			_musicSource.volume = _masterVolumeMusic;
			_musicSource.Play();
		}
	}
}
