/*
 * An enum with no named values; its default is still 0.
 */
namespace MelriRia.Bonuses
{
	public enum TreasureType
	{
	}
}
