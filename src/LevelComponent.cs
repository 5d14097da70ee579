/*
 * Holds static level-progression rules. These are the score each level needs on a cubic curve, the
 * bonus paid on level-up, and the bets a level unlocks from a fixed table. The MonoBehaviour hooks
 * are empty, so the logic lives only in the static methods.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LevelComponent : MonoBehaviour
{
	private static readonly int baseExpForLevel = 200;
	private static readonly int powerForLevelUp = 3;

	private static readonly int baseBonusAmount = 300;
	private static readonly int bonusForLevel = 50;
	private static readonly int roundTo = 100;

	private void Start ()
	{
	}

	private void Update ()
	{
		
	}

	/// <summary>
	/// Used to see if the player has enough score to level up
	/// </summary>
	/// <returns><c>true</c>, should level up, <c>false</c> if not.</returns>
	public static bool shouldLevelUp(IPlayer player)
	{
		// Player.levelUp subtracts this same needed score when the level rises.
		double neededScore = getLevelUpNeededScore(player.getLevel());

		long score = player.getScore();

        return neededScore <= score;
	}

	/// <summary>
	/// Gets the level up needed score.
	/// </summary>
	/// <returns>The level up needed score.</returns>
	/// <param name="currentLevel">Current level.</param>
	public static double getLevelUpNeededScore(int currentLevel)
	{
		// Needed score is 200 × (L³ − (L−1)³). Level 1 needs 200, level 2 needs 200 × 7 = 1400,
		// and level 3 needs 200 × 19 = 3800.
		return baseExpForLevel * ( Math.Pow(currentLevel, powerForLevelUp) - Math.Pow( (currentLevel - 1), powerForLevelUp) );
	}
	
	/// <summary>
	/// Gets the level up bonus amount.
	/// </summary>
	/// <returns>The level up bonus.</returns>
	public static int getLevelUpBonus(int level)
	{
        // Below level 15 the bonus grows linearly, 300 + 50 × level; level 10 gives 800.
        if (level < 15)
            return baseBonusAmount + (level * bonusForLevel);

        // From level 15 on, the needed score is divided by 100 and floored to a multiple of 50.
        // Level 15 needs 126200, which gives 1262 and then 1250.
        double neededScore = getLevelUpNeededScore(level);
        double bonus = neededScore / roundTo;
        bonus = Math.Floor(bonus / 50) * 50;
        return Convert.ToInt32(bonus);
	}

	public static int getMaxBetForLevel(int level)
	{
		List<int> bets = getBetsUnlockedForLevel(level);
		// The list is ascending, so its last element is the largest unlocked bet. A level below 1
		// yields an empty list, and indexing it throws ArgumentOutOfRangeException.
		return bets[bets.Count - 1];
	}

	public static int getMaxBetIndexForLevel(int level)
	{
		List<int> bets = getBetsUnlockedForLevel(level);
		// A level below 1 gives an empty list, so this returns -1.
		return bets.Count - 1;
	}
	
	/// <summary>
	/// True only for levels listed in the table. For example, 7 returns true and 8 returns false.
	/// </summary>
	public static bool hasBetUnlock(int level)
	{
		SortedDictionary<int, int> completeDictionary = getCompleteBetUnlockDictionary();

		return completeDictionary.ContainsKey(level);
	}

	public static SortedDictionary<int, int> getCompleteBetUnlockDictionary()
	{
		// Maps the level that unlocks a bet to that bet's size. A new dictionary is built on each
		// call, so callers can change it freely.
		SortedDictionary<int, int> completeDictionary = new SortedDictionary<int, int>
		{
			{ 1, 1 },
			{ 2, 5 },
			{ 3, 10 },
			{ 4, 20 },
			{ 5, 50 },
			{ 7, 100 },
			{ 9, 200 },
			{ 13, 500 },
			{ 16, 1000 },
			{ 20, 2000 },
			{ 25, 5000 },
			{ 35, 10000 },
			{ 50, 25000 },
			{ 70, 50000 },
			{ 100, 100000 },
			{ 200, 500000 }
		};
				
		return completeDictionary;
	}
	
	public static List<int> getBetsUnlockedForLevel(int level)
	{
		SortedDictionary<int, int> completeDictionary = getCompleteBetUnlockDictionary();
		
		List<int> unlockedBets = new List<int>();
		
		// SortedDictionary enumerates keys in ascending order, so the loop stops at the first
		// level above the given one. Level 8 yields 1, 5, 10, 20, 50, 100.
		foreach(KeyValuePair<int, int> pair in completeDictionary)
		{
			if (pair.Key <= level)
			{
				unlockedBets.Add(pair.Value);
			}
			else 
			{
				break;
			}
		}
		
		// The table's values already rise with level, and the sort keeps the list ascending either
		// way.
		unlockedBets.Sort();
		
		return unlockedBets;
	}
}
