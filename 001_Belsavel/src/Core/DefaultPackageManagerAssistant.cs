using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Orders packages by priority, highest first; equal priorities keep their order.
	/// </summary>
	public class DefaultPackageManagerAssistant : IPackageManagerAssistant
	{
		public IList<IPackage> PrioritizePackages(ICollection<IPackage> packages)
		{
			var ordered = new List<IPackage>(packages);
			for (int i = 1; i < ordered.Count; i++)
			{
				IPackage package = ordered[i];
				int j = i - 1;
				while (j >= 0 && ordered[j].Priority < package.Priority)
				{
					ordered[j + 1] = ordered[j];
					j--;
				}
				ordered[j + 1] = package;
			}
			return ordered;
		}
	}
}
