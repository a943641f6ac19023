namespace UnityEngine
{
	/// <summary>Stand-in for the engine's sound player: it keeps the one-shot clips it was asked to play.</summary>
	public sealed partial class AudioSource : Behaviour
	{
		public AudioClip lastOneShot { get; private set; }
		public float lastOneShotVolume { get; private set; }
		public int oneShotCount { get; private set; }

		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			lastOneShot = clip;
			lastOneShotVolume = volumeScale;
			oneShotCount++;
		}
	}
}
