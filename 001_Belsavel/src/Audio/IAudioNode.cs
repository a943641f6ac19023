namespace Belsavel.Audio
{
	/// <summary>A sound started by the AudioController; Stop cuts it off, or cancels it if it has not started yet.</summary>
	public interface IAudioNode
	{
		void Stop();
	}
}
