// Stand-in for UnityEngine.AudioSource (the Unity engine): it holds its clip and settings and
// remembers whether it was told to play; it plays nothing.
namespace UnityEngine
{
	public sealed partial class AudioSource : Behaviour
	{
		bool _playing;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }

		public bool isPlaying
		{
			get { return _playing && clip != null; }
		}

		public void Play()
		{
			_playing = true;
		}

		public void Stop()
		{
			_playing = false;
		}
	}
}
