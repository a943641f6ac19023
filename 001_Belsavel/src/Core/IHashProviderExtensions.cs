namespace Belsavel.Core
{
	public static class IHashProviderExtensions
	{
		/// <summary>
		/// The provider's base hash hashed under its random seed: the same pair always gives the
		/// same value.
		/// </summary>
		public static int ComputeHash(this IHashProvider hashProvider)
		{
			return MathUtils.ComputeHash(hashProvider.BaseHash ?? string.Empty, hashProvider.RandomSeed);
		}
	}
}
