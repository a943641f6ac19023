/*
 * Each helper forwards to the same-named extension on the component's gameObject, so the result is
 * whatever the GameObject versions return; a null component throws when gameObject is read.
 * RemoveComponent<T> puts no Component constraint on T.
 */
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// The GameObjectExtensions component helpers, called on a component's object.
	/// </summary>
	public static class ComponentExtensions
	{
		public static T GetRequiredComponent<T>(this Component component) where T : Component
		{
			return component.gameObject.GetRequiredComponent<T>();
		}

		public static T GetOrAddComponent<T>(this Component component) where T : Component
		{
			return component.gameObject.GetOrAddComponent<T>();
		}

		public static bool RemoveComponent<T>(this Component component)
		{
			return component.gameObject.RemoveComponent<T>();
		}
	}
}
