/*
 * Two pool kinds, Free and Paid, which get the default values 0 and 1.
 */
namespace Belsavel.Game.MysteryBox.Internal
{
	public enum PayoutPoolType
	{
		Free,
		Paid,
	}
}
