/*
 * Describes a win as its WIN_TYPE, from the com.Rivet.Client enums, and its amount.
 */
using com.Rivet.Client.enums;

public interface IWin
{
	WIN_TYPE getWinType();
	long getWinAmount();
}
