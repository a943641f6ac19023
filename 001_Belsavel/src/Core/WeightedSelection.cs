using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Picks one element with a chance proportional to its weight; elements of weight 0 or less
	/// are never picked, and with no positive weight the pick is default (null).
	/// </summary>
	public static class WeightedSelection
	{
		public static T SelectRandomElement<T>(IList<T> elements) where T : IWeightedObject
		{
			return SelectRandomElement(elements, null);
		}

		/// <summary>
		/// Without a random provider the engine's random numbers are used.
		/// </summary>
		public static T SelectRandomElement<T>(IList<T> elements, IRandomProvider randomProvider) where T : IWeightedObject
		{
			int totalWeight = 0;
			for (int i = 0; elements != null && i < elements.Count; i++)
			{
				if (elements[i] != null && elements[i].Weight > 0)
				{
					totalWeight += elements[i].Weight;
				}
			}
			if (totalWeight <= 0)
			{
				return default(T);
			}

			int pick = randomProvider != null
				? randomProvider.GetRandomIntegerInRange(0, totalWeight)
				: UnityEngine.Random.Range(0, totalWeight);
			for (int i = 0; i < elements.Count; i++)
			{
				if (elements[i] == null || elements[i].Weight <= 0)
				{
					continue;
				}
				if (pick < elements[i].Weight)
				{
					return elements[i];
				}
				pick -= elements[i].Weight;
			}
			return default(T);
		}
	}
}
