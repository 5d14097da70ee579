/*
 * Holds a machine tag fixed in the constructor and looks up the bets a level unlocks through
 * LevelComponent's table.
 */
using UnityEngine;
using System.Collections.Generic;

public class MachineSettings
{
	private string machine_tag;
	public MachineSettings(Player player)
	{
		this.machine_tag = "SlotMachine";
	}
	
	public string machineTag 
	{
		get { return this.machine_tag; } 
		private set { this.machine_tag = value; }
	}
	
	/// <summary>
	/// Returns a new ascending list on each call; level 3 gives 1, 5, 10.
	/// </summary>
	public List<int> getPossibleBets(int level)
	{
		return LevelComponent.getBetsUnlockedForLevel(level);
	}
	
	void getMaxLines()
	{
		return;
	}
	
	void getMaxBets()
	{
		return;
	}
}
