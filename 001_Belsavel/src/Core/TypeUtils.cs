/*
 * Scans every loaded assembly once per closed T and caches the concrete, non-generic types
 * assignable to T, so the list reflects the assemblies loaded at the first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Belsavel.Core
{
	/// <summary>
	/// The concrete types of the loaded assemblies that are a T.
	/// </summary>
	public static class TypeUtils<T>
	{
		static List<Type> _implementationTypes;

		public static IEnumerable<Type> ImplementationTypes
		{
			get
			{
				// Filled on the first read only; later reads return the cached list.
				if (_implementationTypes == null)
				{
					_implementationTypes = AppDomain.CurrentDomain.GetAssemblies()
						.SelectMany(GetTypes)
						.Where(type => !type.IsAbstract && !type.IsInterface && !type.ContainsGenericParameters && typeof(T).IsAssignableFrom(type))
						.ToList();
				}
				return _implementationTypes;
			}
		}

		static IEnumerable<Type> GetTypes(Assembly assembly)
		{
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				// When some types fail to load, the exception's Types array holds null in their
				// places; the types that did load are still returned.
				return e.Types.Where(type => type != null);
			}
		}
	}
}
