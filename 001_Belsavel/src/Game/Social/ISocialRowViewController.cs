/*
 * Generic row controller that returns its configuration of type T and an element name.
 */
using UnityEngine;

namespace Belsavel.Game.Social
{
	public interface ISocialRowViewController<T>
	{
		T GetConfiguration ();
		string GetElementName ();
	}
}
