namespace Belsavel.Game.Items
{
	/// <summary>
	/// Stands for "no item": the null item, no cost, no reward, no image.
	/// </summary>
	public class NullAppItem : AppItem
	{
		public static readonly NullAppItem Instance = new NullAppItem();

		NullAppItem() : base(new AppItemMessage())
		{
		}
	}
}
