/*
 * Scratcher is set to 1 explicitly, so Slots becomes 2 and no member has the value 0.
 */
namespace Belsavel.Game.MysteryBox
{
	public enum MysteryBoxType
	{
		Scratcher = 1,
		Slots
	}
}
