/*
 * Implements IBingoButtonDataSource with fixed empty results: a blank game type name and zero
 * progress, logging the method on each property read.
 */
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	public class NullBingoButtonDataSource : IBingoButtonDataSource
	{
		static NullBingoButtonDataSource _instance;
		public NullBingoButtonDataSource()
		{
		}

		/// <summary>
		/// Created on first access and then reused for all later reads.
		/// </summary>
		public static NullBingoButtonDataSource Instance {
			get {
				if (_instance == null) {
					_instance = new NullBingoButtonDataSource ();
				}

				return _instance;
			}
		}

		public string GameTypeName {
			get {
				S8Debug.LogMethod ();
				return string.Empty;
			}
		}

		public int MaxProgress {
			get {
				S8Debug.LogMethod ();
				return 0;
			}
		}

		public int CurrentProgress {
			get {
				S8Debug.LogMethod ();
				return 0;
			}
		}
	}
}
