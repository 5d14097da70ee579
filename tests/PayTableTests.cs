/*
 * Checks every row of CascadingPayTable: a symbol's int value picks its row, which holds five
 * payouts. This class does not derive from GameTest, since the pay table uses no PlayerPrefs.
 */
using Xunit;

public class PayTableTests
{
	[Theory]
	[InlineData(OddsData.SYMBOLS.NORMAL_1, 0, 3, 30, 200, 800)]
	[InlineData(OddsData.SYMBOLS.NORMAL_2, 0, 2, 20, 150, 600)]
	[InlineData(OddsData.SYMBOLS.NORMAL_3, 0, 2, 20, 100, 400)]
	[InlineData(OddsData.SYMBOLS.NORMAL_4, 0, 0, 10, 70, 200)]
	[InlineData(OddsData.SYMBOLS.NORMAL_5, 0, 0, 10, 50, 150)]
	[InlineData(OddsData.SYMBOLS.NORMAL_6, 0, 0, 7, 30, 100)]
	[InlineData(OddsData.SYMBOLS.NORMAL_7, 0, 0, 5, 20, 60)]
	[InlineData(OddsData.SYMBOLS.NORMAL_8, 0, 0, 3, 10, 40)]
	[InlineData(OddsData.SYMBOLS.SCATTER, 0, 0, 5, 10, 15)]
	[InlineData(OddsData.SYMBOLS.BONUS, 0, 0, 1, 2, 3)]
	[InlineData(OddsData.SYMBOLS.WILD, 0, 10, 50, 200, 1000)]
	[InlineData(OddsData.SYMBOLS.JACKPOT, 0, 0, 0, 1, 2)]
	public void eachSymbolHasItsFivePayouts(OddsData.SYMBOLS symbol, int one, int two, int three, int four, int five)
	{
		IPayTable payTable = new CascadingPayTable();
		// Rows run from NORMAL_1 at 0 to JACKPOT at 11, so reordering SYMBOLS changes which row
		// each symbol reads.
		Assert.Equal(new[] { one, two, three, four, five }, payTable.tableData[(int)symbol]);
	}
}
