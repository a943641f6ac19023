/*
 * Supplies an IGameTypeDisplayInfo whose title, subtitle and content are all empty, logging each
 * property read through S8Debug.LogMethod.
 */
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	public class NullGameTypeDisplayInfo : IGameTypeDisplayInfo
	{
		static NullGameTypeDisplayInfo _instance;
		public NullGameTypeDisplayInfo()
		{
		}

		/// <summary>
		/// Created lazily on first read; the public constructor still allows separate instances.
		/// </summary>
		public static NullGameTypeDisplayInfo Instance 
		{
			get {
				if (_instance == null) {
					_instance = new NullGameTypeDisplayInfo ();
				}
				return _instance;
			}
		}

		public string Title {
			get {
				S8Debug.LogMethod();
				return string.Empty;
			}
		}

		public string Subtitle {
			get {
				S8Debug.LogMethod();
				return string.Empty;
			}
		}
	
		public string[] Content {
			get {
				S8Debug.LogMethod();
				// Returns a fresh empty array on each read, not a shared one.
				return new string[]{};
			}
		}
	}
}
