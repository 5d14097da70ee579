/*
 * Holds the result of one winning line: the line number, the symbol type, the amount won, and
 * Vector2 coordinates of the winning symbols, all set only by the constructor.
 */
using UnityEngine;
using System.Collections.Generic;

public class LineWinData
{

    public LineWinData(int winningLine, List<Vector2> winningSymbols, long winAmount, OddsData.SYMBOLS symbolType)
    {
        this.symbolType = symbolType;
        this.winAmount = winAmount;
        this.winningLine = winningLine;
        // The list reference is stored as given, not copied, so later changes the caller makes to
        // that list show up here.
        this.winningSymbols = winningSymbols;
    }

    public long winAmount { get; private set; }
    public int winningLine { get; private set; }
    public OddsData.SYMBOLS symbolType { get; private set; }

    public List<Vector2> winningSymbols { get; private set; }
}
