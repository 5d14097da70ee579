/*
 * Holds a fixed pay table with one five-entry row per symbol, indexed by the symbol's enum value.
 * The rows are filled once in the constructor through setOddsForSymbol and read through tableData.
 * The first entry of every row is 0.
 */
using UnityEngine;

public class CascadingPayTable : IPayTable
{
    //Fields
    private int[][] m_tableData;
    
    //Methods
    public CascadingPayTable()
    {
        // The outer array has SYMBOLS_NUM slots. A symbol never passed to setOddsForSymbol keeps a
        // null row.
        tableData = new int[OddsData.SYMBOLS_NUM][];
        //set the odds for each symbol
        setOddsForSymbol(OddsData.SYMBOLS.NORMAL_1,new int[]{0,3,30,200,800});
        setOddsForSymbol(OddsData.SYMBOLS.NORMAL_2, new int[] { 0, 2, 20, 150, 600 });
        setOddsForSymbol(OddsData.SYMBOLS.NORMAL_3, new int[] { 0, 2, 20, 100, 400 });
        setOddsForSymbol(OddsData.SYMBOLS.NORMAL_4, new int[] { 0, 0, 10, 70, 200 });
        setOddsForSymbol(OddsData.SYMBOLS.NORMAL_5, new int[] { 0, 0, 10, 50, 150 });
        setOddsForSymbol(OddsData.SYMBOLS.NORMAL_6, new int[] { 0, 0, 7, 30, 100 });
        setOddsForSymbol(OddsData.SYMBOLS.NORMAL_7, new int[] { 0, 0, 5, 20, 60 });
        setOddsForSymbol(OddsData.SYMBOLS.NORMAL_8, new int[] { 0, 0, 3, 10, 40 });
        setOddsForSymbol(OddsData.SYMBOLS.SCATTER, new int[] { 0, 0, 5, 10, 15 });
        setOddsForSymbol(OddsData.SYMBOLS.BONUS, new int[] { 0, 0, 1, 2, 3 });
        // WILD has the largest value in both the second entry (10) and the last entry (1000).
        setOddsForSymbol(OddsData.SYMBOLS.WILD, new int[] { 0, 10, 50, 200, 1000 });
        setOddsForSymbol(OddsData.SYMBOLS.JACKPOT, new int[] { 0, 0, 0, 1, 2 });
    }
    
	//Getters and Setters
	public int[][] tableData
	{
		get { return this.m_tableData; }
		// The setter is private, so only the constructor replaces the table, but callers can still
		// change entries in the returned arrays.
		private set { this.m_tableData = value; }	
	}
    
    //Private Methods
    private void setOddsForSymbol(OddsData.SYMBOLS symbol, int[] odds)
    {
        // The row index is the enum's underlying int. Exactly five values are copied: a shorter
        // odds array throws IndexOutOfRangeException, and values past the fifth are ignored.
        int symbolInt = (int)symbol;
        tableData[symbolInt] = new int[5];
        tableData[symbolInt][0] = odds[0];
        tableData[symbolInt][1] = odds[1];
        tableData[symbolInt][2] = odds[2];
        tableData[symbolInt][3] = odds[3];
        tableData[symbolInt][4] = odds[4];
    }
}
