namespace Belsavel.Items
{
	/// <summary>
	/// Stands for "no item": id 0, empty texts.
	/// </summary>
	public class NullItem : Item
	{
		public static readonly NullItem Instance = new NullItem();

		NullItem() : base(new ItemMessage())
		{
		}
	}
}
