/*
 * Tests the bonus-score generator, the bucket-filling strip, the card shuffle and the weapon
 * button by acting as the engine. Each test builds components on new GameObjects and fills private
 * fields by reflection. It then runs one frame with EngineLoop.run(0) so each Start wires up its
 * clicks, and delivers touches with tk2dUIItem.click. consoleOf captures printed output so sounds
 * and logged errors can be checked. Through GameTest, every test starts from empty PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using MelriRia;
using MelriRia.Bonuses;
using Xunit;

public class BonusTests : GameTest
{
	/// <summary>
	/// What the action prints to the console, its errors included.
	/// </summary>
	private static string consoleOf(Action action)
	{
		// Both streams go to one writer, so text from Debug.LogError, which goes to Console.Error,
		// also lands in the result.
		TextWriter output = Console.Out;
		TextWriter errors = Console.Error;
		StringWriter captured = new StringWriter();
		Console.SetOut(captured);
		Console.SetError(captured);
		try
		{
			action();
		}
		finally
		{
			// Restoring the streams in finally keeps later tests printing normally even if the
			// action throws.
			Console.SetOut(output);
			Console.SetError(errors);
		}
		return captured.ToString();
	}

	/// <summary>
	/// A strip component with its serialized fields filled, as a scene would.
	/// </summary>
	private static IResultGeneretorComponent makeStrip(int maxStripLength, List<int> bucketsSizes)
	{
		BucketFillingResultGeneratorComponet strip = new GameObject("Strip").AddComponent<BucketFillingResultGeneratorComponet>();
		foreach (KeyValuePair<string, object> field in new Dictionary<string, object> { { "maxStripLength", maxStripLength }, { "bucketsSizes", bucketsSizes }, { "bucketRangeRatios", new List<int> { 1, 2, 1 } } })
		{
			typeof(BucketFillingResultGeneratorComponet).GetField(field.Key, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(strip, field.Value);
		}
		// This frame runs the strip's Start before any generate call.
		EngineLoop.run(0);
		return strip;
	}

	[Fact]
	public void fixedOptionScoreIsAProductOfOneValueOfEachTable()
	{
		int[] first = { 10, 25, 50, 75, 100, 125, 150, 175 };
		int[] second = { 1, 2, 3, 4 };
		// The set holds all 32 products, from 10 to 700; the check repeats 200 times because the
		// score is random.
		HashSet<int> products = new HashSet<int>(first.SelectMany(a => second.Select(b => a * b)));
		FixedOptionBonusScoreGenerator generator = new FixedOptionBonusScoreGenerator(FixedOptionBonusType.NONE);

		for (int i = 0; i < 200; i++)
		{
			Assert.Contains(generator.GenerateBonusScore(), products);
		}
	}

	/// <summary>
	/// The scores 100, 300 and 600 pick buckets 0, 1 and 2 in turn.
	/// </summary>
	[Theory]
	[InlineData(100, 0)]
	[InlineData(300, 1)]
	[InlineData(600, 2)]
	public void theStripEndsWithEveryEntryOfTheBucketTheScorePicks(int bonusScore, int target)
	{
		IResultGeneretorComponent strip = makeStrip(10, new List<int> { 3, 3, 3 });

		for (int i = 0; i < 50; i++)
		{
			List<int> values = strip.generate(bonusScore).Select(entry => entry.value).ToList();

			// A strip holds at least the target's three entries and at most maxStripLength
			// entries.
			Assert.InRange(values.Count, 3, 10);
			Assert.Equal(target, values[values.Count - 1]);
			for (int bucket = 0; bucket < 3; bucket++)
			{
				int count = values.Count(value => value == bucket);
				if (bucket == target)
				{
					Assert.Equal(3, count);
				}
				else
				{
					// Other buckets stay below their size of 3, so only the target bucket gets
					// filled.
					Assert.InRange(count, 0, 2);
				}
			}
		}
	}

	[Fact]
	public void aBucketLargerThanTheStripLogsAnError()
	{
		// The middle bucket of 12 exceeds the strip length of 10; the error goes through
		// Debug.LogError, which consoleOf captures.
		IResultGeneretorComponent strip = makeStrip(10, new List<int> { 3, 12, 3 });

		Assert.Contains("bucket size must not be larger than max strip", consoleOf(() => strip.generate(100)));
	}

	[Fact]
	public void cardsTakeTouchesOnlyAfterTheShuffleEnds()
	{
		GameObject shufflerObject = new GameObject("Shuffler");
		Shuffler shuffler = shufflerObject.AddComponent<Shuffler>();
		shuffler.animator = shufflerObject.AddComponent<Animator>();
		shuffler.dealCard = new AudioClip { name = "dealCard" };
		shuffler.shuffleCards = new AudioClip { name = "shuffleCards" };
		List<object> touched = new List<object>();
		List<GameCard> cards = new List<GameCard>();
		for (int i = 0; i < 2; i++)
		{
			GameObject cardObject = new GameObject("Card");
			cardObject.transform.parent = shufflerObject.transform;
			cardObject.AddComponent<tk2dUIItem>();
			GameCard card = cardObject.AddComponent<GameCard>();
			card.onCardTouch = (sender, e) => touched.Add(sender);
			cards.Add(card);
		}
		EngineLoop.run(0);
		cards.ForEach(card => card.Disable());

		// The check relies on each played clip's name showing up in the console output.
		string sounds = consoleOf(() => { shuffler.playDealingSound(); shuffler.playShuffleSound(); });
		Assert.Contains("dealCard", sounds);
		Assert.Contains("shuffleCards", sounds);
		cards[1].GetComponent<tk2dUIItem>().click();
		// The cards are disabled, so their items drop clicks and no handler runs.
		Assert.Empty(touched);

		shuffler.onSuffleEnd();
		Assert.Contains("endShuffleAnimation", shuffler.animator.triggers);
		cards[1].GetComponent<tk2dUIItem>().click();
		// Only the clicked card reports, with itself as sender.
		Assert.Equal(new object[] { cards[1] }, touched);
	}

	[Fact]
	public void aWeaponButtonHandsOnItsWeaponWhileEnabled()
	{
		GameObject buttonObject = new GameObject("Bow button");
		tk2dUIItem item = buttonObject.AddComponent<tk2dUIItem>();
		WeaponSelectButton button = buttonObject.AddComponent<WeaponSelectButton>();
		button.buttonWeapon = WeaponTypes.BOW;
		List<string> selected = new List<string>();
		// Records the weapon and whether the sender is the button's own GameObject.
		button.onWeaponSelect = (weapon, sender) => selected.Add(weapon + " " + (sender == buttonObject));
		EngineLoop.run(0);

		item.click();
		button.Disable();
		item.click();
		Assert.Equal(new[] { "BOW True" }, selected);

		// Enable restores clicks, so a second selection arrives.
		button.Enable();
		item.click();
		Assert.Equal(2, selected.Count);
	}
}
