/*
 * Checks that a Player's values survive into a new Player, how levelUp spends score, and the
 * canBet limit. It also checks LevelComponent's need, bonus and bet tables against fixed numbers.
 * Both classes derive from GameTest, so each test starts from a player at level 1 with score and
 * balance 0.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class PlayerTests : GameTest
{
	[Fact]
	public void whatAPlayerSetsIsThereInANewPlayer()
	{
		Player player = new Player();
		// The date goes through storage and comes back equal.
		DateTime nextCollect = new DateTime(2026, 12, 14, 10, 30, 15);
		player.addBalance(1234);
		player.addScore(56);
		// Adding 2 to the starting level 1 gives 3.
		player.addLevel(2);
		player.setLastBetIndex(4);
		player.setNextCollectDate(nextCollect);
		player.setHasSeenBonus(true);

		// The restarted player reads the same store, so even the device id matches.
		Player restarted = new Player();

		Assert.Equal(1234, restarted.getBalance());
		Assert.Equal(56, restarted.getScore());
		Assert.Equal(3, restarted.getLevel());
		Assert.Equal(4, restarted.getLastBetIndex());
		Assert.Equal(nextCollect, restarted.getNextCollectDate());
		Assert.True(restarted.hasSeenBonus());
		Assert.Equal(player.getDeviceId(), restarted.getDeviceId());
	}

	[Fact]
	public void levelUpTakesTheNeedFromTheScoreAndGainsAtMostOneLevel()
	{
		Player player = new Player();
		player.addScore(199);
		// 199 is below the level-1 need of 200, so nothing changes.
		player.levelUp();
		Assert.Equal(1, player.getLevel());
		Assert.Equal(199, player.getScore());

		// 2000 covers level 1's 200 and level 2's 1400, yet one call gains one level.
		player.addScore(1801);
		player.levelUp();
		Assert.Equal(2, player.getLevel());
		// 2000 minus 200 leaves 1800; reading through a new Player checks the stored score too.
		Assert.Equal(1800, new Player().getScore());
	}

	[Fact]
	public void canBetAtTheBalanceButNotAboveIt()
	{
		Player player = new Player();
		player.addBalance(100);

		Assert.True(player.canBet(100));
		Assert.False(player.canBet(101));
	}
}

public class LevelTests : GameTest
{
	[Fact]
	public void shouldLevelUpOnceTheScoreReachesTheNeed()
	{
		Player player = new Player();
		player.addScore(199);
		Assert.False(LevelComponent.shouldLevelUp(player));

		player.addScore(1);
		Assert.True(LevelComponent.shouldLevelUp(player));
	}

	[Theory]
	[InlineData(1, 200)]
	[InlineData(2, 1400)]
	[InlineData(10, 54200)]
	public void levelUpNeededScoreIsTheStepBetweenCubes(int level, double needed)
	{
		Assert.Equal(needed, LevelComponent.getLevelUpNeededScore(level));
	}

	[Theory]
	[InlineData(1, 350)]
	[InlineData(14, 1000)]
	[InlineData(15, 1250)]
	public void levelUpBonusIsLinearBelow15AndFromTheNeedFrom15(int level, int bonus)
	{
		Assert.Equal(bonus, LevelComponent.getLevelUpBonus(level));
	}

	[Fact]
	public void betsFollowTheUnlockTable()
	{
		List<int> level8 = new List<int> { 1, 5, 10, 20, 50, 100 };

		Assert.Equal(level8, LevelComponent.getBetsUnlockedForLevel(8));
		// MachineSettings must offer the same bets as LevelComponent's table.
		Assert.Equal(level8, new MachineSettings(new Player()).getPossibleBets(8));
		Assert.Equal(100, LevelComponent.getMaxBetForLevel(8));
		Assert.Equal(500000, LevelComponent.getMaxBetForLevel(250));
		Assert.True(LevelComponent.hasBetUnlock(7));
		// Level 7 unlocks a bet; level 8 unlocks none.
		Assert.False(LevelComponent.hasBetUnlock(8));
	}
}
