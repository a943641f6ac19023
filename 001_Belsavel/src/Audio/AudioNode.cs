using UnityEngine;

namespace Belsavel.Audio
{
	/// <summary>One sound effect: AudioController gives it its source once the clip is loaded and the delay is over.</summary>
	public class AudioNode : IAudioNode
	{
		public bool IsStopped { get; private set; }
		public AudioSource Source { get; set; }

		public void Stop()
		{
			IsStopped = true;
			if (Source != null)
			{
				Source.Stop();
				Object.Destroy(Source);
				Source = null;
			}
		}
	}
}
