/*
 * The kind of a BonusResultEntry; DecimalValue is the only kind.
 */
namespace MelriRia
{
	public enum BonusEntryType {DecimalValue}
}
