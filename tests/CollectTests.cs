/*
 * Checks CollectComponent's label ticks, its collect gate, its next-collect date and its level
 * bonus. makeCollect builds a fresh component and records each onCollectChange as "label
 * canCollect". Label timing follows the stub's game time, while dates compare with real
 * DateTime.Now.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CollectTests : GameTest
{
	private List<string> m_labels = new List<string>();

	private CollectComponent makeCollect(DateTime nextCollect)
	{
		CollectComponent collect = new GameObject("Collect").AddComponent<CollectComponent>();
		collect.onCollectChange = (label, canCollect) => m_labels.Add(label + " " + canCollect);
		collect.setNextCollectDate(nextCollect);
		return collect;
	}

	[Fact]
	public void theEngineTicksTheLabelEachSecond()
	{
		CollectComponent collect = makeCollect(DateTime.Now.AddMinutes(-1));
		EngineLoop.run(2);
		Assert.Equal(new[] { "Collect True", "Collect True", "Collect True" }, m_labels);

		m_labels.Clear();
		collect.setNextCollectDate(DateTime.Now.AddHours(2).AddMinutes(5).AddSeconds(4));
		EngineLoop.run(1);
		Assert.Equal(2, m_labels.Count);
		// Remaining time is shown as h:mm:ss, and it reads 2:05:03 or 2:05:04 depending on how
		// much real time has passed.
		Assert.All(m_labels, label => Assert.Matches("^2:05:0[34] False$", label));
	}

	[Fact]
	public void canCollectWhenDueOrMoreThanOneIntervalAhead()
	{
		Assert.True(makeCollect(DateTime.Now.AddSeconds(-1)).canCollect());
		Assert.False(makeCollect(DateTime.Now.AddHours(2)).canCollect());
		// Four hours ahead is more than one 3-hour interval, so this counts as collectable.
		Assert.True(makeCollect(DateTime.Now.AddHours(4)).canCollect());
	}

	[Theory]
	[InlineData(2.5f, 150)]
	[InlineData(0.01f, 1)]
	[InlineData(0f, 180)]
	[InlineData(-1f, 180)]
	public void nextCollectDateIsTheIntervalInWholeMinutes(float hours, int minutes)
	{
		CollectComponent collect = makeCollect(DateTime.Now);
		GameConfig.data.collectHoursDuration = hours;
		try
		{
			DateTime before = DateTime.Now;
			DateTime next = collect.makeNextCollectDate();
			Assert.InRange(next, before.AddMinutes(minutes), DateTime.Now.AddMinutes(minutes));
		}
		finally
		{
			// GameConfig.data is shared static state, so the default goes back even if the
			// assertion fails.
			GameConfig.data.collectHoursDuration = 3;
		}
	}

	[Fact]
	public void collectBonusGrowsWithTheLevel()
	{
		CollectComponent collect = makeCollect(DateTime.Now);
		Assert.Equal(500, collect.getCollectBonus(1));
		// Going from level 1 to level 10 adds 180 coins to the bonus.
		Assert.Equal(680, collect.getCollectBonus(10));
	}
}
