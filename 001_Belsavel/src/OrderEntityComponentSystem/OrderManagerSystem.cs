using Belsavel.Core;
using UnityEngine;

namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// One system of an order manager; the manager hands each system the game context controller
	/// when it is initialized.
	/// </summary>
	public abstract class OrderManagerSystem
	{
		public virtual void InitGameContextModel(IGameContextController gcController, MonoBehaviour parent)
		{
		}
	}
}
