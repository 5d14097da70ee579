/*
 * Keeps player state in a GameData object that is loaded in the constructor. Every mutator except
 * the Jackpot setter calls save right after changing its field. levelUp uses LevelComponent's
 * curve and takes the needed score out of score each time the level rises.
 */
using UnityEngine;
using System;

public class Player : IPlayer
{		
	private GameData data;
	
	public Player()
	{
		data = new GameData();		
		data.load();
	}
	
	public void addBalance(long change)
    {				
		data.balance += change;
		data.save();
	}
	
	public void addScore(long change)
	{				
		data.score += change;
		data.save();
	}
	
	public bool canBet(int bet)
	{
		// A bet equal to the balance is allowed; with a balance of 100, a bet of 100 returns true.
		if (bet <= data.balance)
            return true;
		return false;			
	}
	
	public void setLastBetIndex (int bet)
	{
		data.lastBet = bet;
		data.save();
	}
	
	public DateTime getNextCollectDate()
	{
		return data.nextCollectDate;
	}
	
	public void setNextCollectDate(DateTime nextCollectDate)
	{
		data.nextCollectDate = nextCollectDate;
		data.save();
	}
	
	public long getBalance()
	{
		return data.balance;
	}
	
	public int getLevel()
	{
		return data.level;
	}

	public void addLevel(int levels)
	{
		data.level += levels;
		data.save();
	}
	
	public int getLastBetIndex()
	{
		return data.lastBet;
	}
	
	public long getScore()
	{
		return data.score;
	}
	
	/// <summary>
	/// Unlike the other setters, this one does not call data.save.
	/// </summary>
	public long Jackpot {
		get { return data.jackpot; }
		set { data.jackpot = value; }
	}

	public bool hasSeenBonus()
	{
		return data.hasSeenBonus;
	}

	public void setHasSeenBonus(bool hasSeenBonus)
	{
		data.hasSeenBonus = hasSeenBonus;
		data.save();
	}

	public void levelUp()
	{
		int currentLevel = getLevel();
		
		double neededScore = LevelComponent.getLevelUpNeededScore(currentLevel);

		if (neededScore <= getScore())
		{
			//While we are calculating the next level's needed score, we need to have substracted the needed score
			data.score = (int) Math.Max(0, getScore() - neededScore);
			
			addLevel(1);
		}
	}

	public string getDeviceId()
	{
		return data.deviceId;
	}
}
