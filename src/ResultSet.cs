/*
 * Holds a spin's symbol grid and its flying-sack win amount before the multiplier, starting with
 * no grid and an amount of zero.
 */
using UnityEngine;

public class ResultSet
{
    int[][] m_symbols;
	int m_flyingSackWinAmountBeforeMult;

	public ResultSet()
	{
		this.m_symbols = null;
		this.m_flyingSackWinAmountBeforeMult = 0;
	}
	
	/// <summary>
	/// The getter and setter pass the array reference itself, so no copy is made.
	/// </summary>
	public int[][] symbols
	{
		get { return this.m_symbols; }
		set { this.m_symbols = value; }
		
	}
	
	public int flyingSackWinAmountBeforeMult
	{
		get { return this.m_flyingSackWinAmountBeforeMult; }
		set { this.m_flyingSackWinAmountBeforeMult = value; }
		
	}
}
