/*
 * Provides a do-nothing bingo power-up behaviour, shared lazily through Instance, that always
 * reports an Amount of zero.
 */
using System;
using Belsavel.Core;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Bingo
{
	public class NullBingoPowerUpBehaviour : IDisposable, IConfigurable<IPowerUpBehaviour>, IBingoPowerUpBehaviour
	{
		private static NullBingoPowerUpBehaviour _instance;
		
		public NullBingoPowerUpBehaviour(){}
		
		public static NullBingoPowerUpBehaviour Instance
		{
			get
			{
				if(_instance == null)
				{
					_instance = new NullBingoPowerUpBehaviour();
				}
				
				return _instance;
			}
		}
		
		public int Amount {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Configure, Apply and Dispose discard their arguments, so the shared instance carries no
		/// state between callers.
		/// </summary>
		public void Configure(IPowerUpBehaviour data){}
		public void Apply(BingoPowerUpBehaviourContext context, int powerUpLevel){}
		public void Dispose(){}
	}
}
