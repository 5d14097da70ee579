/// <summary>
/// Payout rows, indexed by a symbol's position in OddsData.SYMBOLS.
/// </summary>
public interface IPayTable
{
	int[][] tableData { get; }
}
