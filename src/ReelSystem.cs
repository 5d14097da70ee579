/*
 * Acts as a singleton that collects every Reel in the scene on first use, sorts the reels by
 * reelNumber, and feeds result symbols into them. showSymbols loads results immediately.
 * loadSymbols only stores them, so that populateStrip can later grow a reel's strip and then load
 * that reel's row. The reset and cleanup calls delegate to each reel in turn.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ReelSystem
{
	public static readonly int symbolsGeneratedPerFrame = 1;

	public int numOfPopulatedSymbols = 12;
	public int populatedSymbolsStep = 5;
	
	/// <summary>
	/// Keeps a running count, per reel, of the symbols requested through populateStripGradual. It
	/// is sized for five reels.
	/// </summary>
	private int[] symbolsGenerated;
	/// <summary>
	/// Holds one row of result symbols per reel, set by showSymbols or loadSymbols. populateStrip
	/// reads its reel's row, so one of those two methods must run first.
	/// </summary>
	private int[][] symbolsToLoad;
	public List<Reel> reelsList = new List<Reel>();
	
	public int numberOfReels 
	{
		get { return this.reelsList.Count; }
	}

	public float symbolHeight
	{
		// Reads the first reel's height, so this throws if no reels were found.
		get { return this.reelsList[0].getSymbolHeight(); }
	}
		
	private static ReelSystem m_instance;
	
	private ReelSystem()
	{
		// The scene search runs once, when Instance is first called, so reels created later are
		// not picked up.
		Reel[] foundReels = (Reel[])UnityEngine.Object.FindObjectsOfType(typeof(Reel));
		
		for (int i = 0; i < foundReels.Length; i++)
		{
			reelsList.Add(foundReels[i]);
		}

		symbolsGenerated = new int[5];

		reelsList.Sort(delegate(Reel a, Reel b)
		               {
							// Sorting by ascending reelNumber makes the list order follow the reel
							// numbers.
							return a.reelNumber - b.reelNumber;
					   });
	}
	
	/// <summary>
	/// Returns the shared instance.
	/// </summary>
	/// <returns>The instance.</returns>
	public static ReelSystem Instance()
	{
		if (m_instance == null)
		{
			m_instance = new ReelSystem();
		}
		return m_instance;
	}
	
	/// <summary>
	/// Always loads the first five reels; fewer reels, or fewer than five rows, throws.
	/// </summary>
	public void showSymbols(int[][] symbolsToShow)
	{
		this.symbolsToLoad = symbolsToShow;
		
		//set the first x symbols from result
		for (int j = 0; j < 5; j++)
		{
			Reel reel = reelsList[j];
			reel.loadResultSymbols(this.symbolsToLoad[j]);
		}
	}
	
	public void loadSymbols(int[][] symbolsToLoad)
	{		
		this.symbolsToLoad = symbolsToLoad;
	}

	/// <summary>
	/// When symbols are added, one random symbol is first placed three heights above the add
	/// position. For each added symbol, every Symbol child is then moved up one height and a new
	/// symbol is placed at the add position.
	/// </summary>
	public void populateStrip(int stripIndex, int numOfAddedSymbols)
	{
		Reel r = reelsList[stripIndex];
				
		if (numOfAddedSymbols != 0)
		{
			Vector3 pos = r.positionToAdd;
			float symbolHeight = r.getSymbolHeight();
			
			Symbol symbol = Symbol.createSymbol();
			GameObject obj = symbol.gameObject;
			obj.transform.position = new Vector3(pos.x, pos.y + symbolHeight * 3, pos.z);
			obj.transform.parent = r.transform;
			symbol.createRandomSymbol();
			r.stripList.Add(symbol);

			for (int t = 0; t < numOfAddedSymbols; t++)
			{
				// The lookup includes the reel's own transform, which is why the Symbol check
				// follows. It also runs before the new symbol is parented, so that symbol stays at
				// pos.
				Transform[] transforms = r.transform.GetComponentsInChildren<Transform>();
				symbol = Symbol.createSymbol();
				obj = symbol.gameObject;
				obj.transform.position = pos;
				foreach (Transform child in transforms)
				{
					Symbol childSymbol = (Symbol)child.gameObject.GetComponent(typeof(Symbol));
					if (childSymbol)
						child.position = new Vector3(child.position.x, child.position.y + symbolHeight, child.position.z);						
				}
				
				obj.transform.parent = r.transform;
				// The last three additions copy the reel's current symbolList[0], [1], [2] in that
				// order. With 5 added, t = 2, 3, 4 give indexes 0, 1, 2; with 2 added, they give
				// indexes 1 and 2.
				if(numOfAddedSymbols - t < 4)
					symbol.createSymbol (r.symbolList[(2 - (numOfAddedSymbols - t - 1))].symbolIndex);
				else
					symbol.createRandomSymbol();
				
				r.stripList.Add(symbol);			
			}			
		}
		
		// This runs even when nothing was added.
		r.loadResultSymbols(this.symbolsToLoad[stripIndex]);
	}
	
	public void resetCollection()
	{
		for (int i = 0; i < reelsList.Count; i++)
		{
			reelsList[i].resetStrip();
		}
	}

	public void removeSymbolsBelowCollection()
	{
		for (int i = 0; i < reelsList.Count; i++)
		{
			reelsList[i].removeSymbolsBelowFinal();
		}
	}
	
	/// <summary>
	/// x selects the reel and y the position in that reel's symbolList.
	/// </summary>
	public Symbol getSymbol(int x,int y)
	{
		return ((Symbol)reelsList[x].symbolList[y]);
	}

	/// <summary>
	/// Adds the count to symbolsGenerated but places only one random symbol, 3.5 heights above the
	/// add position, whatever the count. That symbol is not added to stripList.
	/// </summary>
	public void populateStripGradual(int stripIndex, int numOfAddedSymbols)
	{
		symbolsGenerated[stripIndex]+= numOfAddedSymbols;
		Reel r = reelsList[stripIndex];
		
		{
			Vector3 pos = r.positionToAdd;				
			float symbolHeight = r.getSymbolHeight();
			
			Symbol symbol = Symbol.createSymbol();
			GameObject obj = symbol.gameObject;
			symbol.createRandomSymbol();
			obj.transform.position = new Vector3(pos.x, pos.y + symbolHeight * 3.5f, pos.z);
			obj.transform.parent = r.transform;				
		}
	}
	
	public void StopAllReels()
	{
		foreach(Reel reel in reelsList)
		{
		}
	}
}
