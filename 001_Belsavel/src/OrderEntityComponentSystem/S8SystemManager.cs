/*
 * Keeps one OrderManagerSystem per runtime type in a Singleton. Callers can fetch a system by
 * type, check that required types are present, and initialize all of them. InitGameContextModel
 * passes each stored system the controller and this manager, in no set order.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// A singleton holding its systems by type; initializing it initializes every system.
	/// </summary>
	public abstract class S8SystemManager<S> : Singleton<S> where S : MonoBehaviour
	{
		private readonly Dictionary<Type, OrderManagerSystem> _systems = new Dictionary<Type, OrderManagerSystem>();

		public void AddSystem(OrderManagerSystem system)
		{
			// A second system of the same type replaces the first. A subclass is stored under its
			// own type, so GetSystem with its base type does not find it.
			_systems[system.GetType()] = system;
		}

		public T GetSystem<T>() where T : OrderManagerSystem
		{
			OrderManagerSystem system;
			_systems.TryGetValue(typeof(T), out system);
			return system as T;
		}

		public bool CheckIfSystemsExist(params Type[] systemTypes)
		{
			for (int i = 0; i < systemTypes.Length; ++i)
			{
				if (!_systems.ContainsKey(systemTypes[i]))
				{
					Debug.LogError(GetType().Name + " has no system " + systemTypes[i].Name);
					return false;
				}
			}
			return true;
		}

		public virtual void InitGameContextModel(IGameContextController gcController)
		{
			foreach (OrderManagerSystem system in _systems.Values)
			{
				system.InitGameContextModel(gcController, this);
			}
		}
	}
}
