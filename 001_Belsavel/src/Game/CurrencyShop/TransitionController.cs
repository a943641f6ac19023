namespace Belsavel.Game.CurrencyShop
{
	/// <summary>
	/// Named by PowerUpStoreViewController's using alias; nothing in the project calls a member of
	/// it, so it has none.
	/// </summary>
	public static class TransitionController
	{
	}
}
