// Stand-in for the Unity engine's plain assets: TextAsset, AudioClip and ParticleSystem (which
// plays nothing; it remembers whether it is playing).
using System.Text;

namespace UnityEngine
{
	public partial class TextAsset : Object
	{
		byte[] _bytes;

		public TextAsset()
		{
			_bytes = new byte[0];
		}

		public TextAsset(string text)
		{
			_bytes = Encoding.UTF8.GetBytes(text ?? "");
		}

		internal TextAsset(byte[] bytes)
		{
			_bytes = bytes;
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(_bytes); }
		}

		public byte[] bytes
		{
			get { return (byte[])_bytes.Clone(); }
		}

		public override string ToString()
		{
			return text;
		}
	}

	public sealed partial class AudioClip : Object
	{
		/// <summary>
		/// length stays 0 unless set inside this assembly, whereas Unity reports the clip's
		/// duration in seconds.
		/// </summary>
		public float length { get; internal set; }
	}

	public sealed partial class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public float duration { get; set; } = 5f;
		public float startDelay { get; set; }
		public float startLifetime { get; set; } = 5f;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
