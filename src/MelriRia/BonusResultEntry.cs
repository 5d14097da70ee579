/*
 * One strip entry: its kind and int value, set only by the constructor.
 */
namespace MelriRia
{
	public class BonusResultEntry
	{
		public BonusResultEntry(BonusEntryType type, int value)
		{
			this.type = type;
			this.value = value;
		}

		public BonusEntryType type { get; private set; }
		public int value { get; private set; }
	}
}
