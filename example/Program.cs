// The start: it does the engine's part with the stand-in of stubs/ (builds the objects a scene would hold,
// runs frames, delivers clicks and animation events) and, as the rest of the game would, creates the game's
// classes and sets them going. Every figure it prints comes from the classes in src/.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using MelriRia;
using MelriRia.Bonuses;

public class Program
{
	public static void Main()
	{
		Console.WriteLine("== 1. Player");
		// A new Player shows what earlier Players stored in PlayerPrefs (PlayerTests checks this),
		// and nothing here clears PlayerPrefs as GameTest does, so these figures need not be a
		// fresh player's.
		Player player = new Player();
		printPlayer(player);
		Console.WriteLine("next collect date " + player.getNextCollectDate());

		Console.WriteLine("== 2. Free coins");
		// AddComponent only queues the behaviour with EngineLoop, so its Start runs on the first
		// frame of the next run, not here.
		CollectComponent collect = new GameObject("Collect").AddComponent<CollectComponent>();
		collect.onCollectChange = (label, canCollect) => Console.WriteLine("collect label: " + label);
		collect.setNextCollectDate(player.getNextCollectDate());
		// Two seconds is twenty frames of 0.1 s; CollectTests expects three label callbacks over
		// such a run.
		EngineLoop.run(2);
		// Per CollectTests, this is true when the date has passed or lies more than one interval
		// ahead.
		if (collect.canCollect())
		{
			int bonus = collect.getCollectBonus(player.getLevel());
			player.addBalance(bonus);
			// This is now plus GameConfig.data.collectHoursDuration in whole minutes: 180 minutes
			// at the default 3 hours.
			DateTime nextCollect = collect.makeNextCollectDate();
			// The same date goes to the Player, which keeps it, and to the component, whose label
			// counts down to it.
			player.setNextCollectDate(nextCollect);
			collect.setNextCollectDate(nextCollect);
			Console.WriteLine("collected " + bonus + ", balance " + player.getBalance());
			// The cast drops the fraction, so at 3 hours the delay is just under 10800 s.
			NotificationManager.SendNotification("Free coins", "Your free coins are ready to collect", (long)nextCollect.Subtract(DateTime.Now).TotalSeconds);
		}
		EngineLoop.run(2);

		Console.WriteLine("== 3. Levels and bets");
		// For a fresh player at level 1 with score 0, levelUp takes off the level-1 need of 200
		// and leaves 1300. That is below the level-2 need of 1400, so the loop stops at level 2.
		player.addScore(1500);
		// A loop is needed because levelUp gains at most one level per call.
		while (LevelComponent.shouldLevelUp(player))
		{
			player.levelUp();
			player.addBalance(LevelComponent.getLevelUpBonus(player.getLevel()));
		}
		printPlayer(player);
		int maxBet = LevelComponent.getMaxBetForLevel(player.getLevel());
		Console.WriteLine("possible bets " + string.Join(", ", new MachineSettings(player).getPossibleBets(player.getLevel())) + "; max bet " + maxBet + ", can bet it: " + player.canBet(maxBet));

		Console.WriteLine("== 4. Sound");
		// Per SettingsTests, muting sets AudioListener.volume to 0.
		GameSettingsManager.sharedManager().toggleMute();
		Console.WriteLine("mute " + GameSettingsManager.sharedManager().getMuteSetting() + ", volume " + AudioListener.volume);

		Console.WriteLine("== 5. Bonus strip");
		// Per BonusTests, the score is one value of {10, 25, 50, …, 175} times 1 to 4, so at most
		// 700.
		int bonusScore = new FixedOptionBonusScoreGenerator(FixedOptionBonusType.NONE).GenerateBonusScore();
		BucketFillingResultGeneratorComponet strip = new GameObject("Strip").AddComponent<BucketFillingResultGeneratorComponet>();
		// The names must match private fields of the component: three buckets of three entries
		// each, range ratios 1, 2, 1, and at most 10 entries.
		setSerializedField(strip, "maxStripLength", 10);
		setSerializedField(strip, "bucketsSizes", new List<int> { 3, 3, 3 });
		setSerializedField(strip, "bucketRangeRatios", new List<int> { 1, 2, 1 });
		List<string> entries = new List<string>();
		// Each value is a bucket index. BonusTests expects the strip to end in the bucket the
		// score picks and to hold all of that bucket's entries, with at most two of any other
		// bucket.
		foreach (BonusResultEntry entry in strip.generate(bonusScore))
		{
			entries.Add(entry.value.ToString());
		}
		Console.WriteLine("bonus score " + bonusScore + ", strip " + string.Join(" ", entries));

		Console.WriteLine("== 6. Card shuffle");
		GameObject shufflerObject = new GameObject("Shuffler");
		Shuffler shuffler = shufflerObject.AddComponent<Shuffler>();
		shuffler.animator = shufflerObject.AddComponent<Animator>();
		shuffler.dealCard = new AudioClip { name = "dealCard" };
		shuffler.shuffleCards = new AudioClip { name = "shuffleCards" };
		List<GameCard> cards = new List<GameCard>();
		for (int i = 1; i <= 3; i++)
		{
			GameObject cardObject = new GameObject("Card " + i);
			cardObject.transform.parent = shufflerObject.transform;
			// The stub RequireComponent adds nothing, so the item is added by hand; GameCard's
			// Start looks it up.
			cardObject.AddComponent<tk2dUIItem>();
			GameCard card = cardObject.AddComponent<GameCard>();
			card.onCardTouch = (sender, e) => Console.WriteLine(((GameCard)sender).gameObject.name + " touched");
			cards.Add(card);
		}
		// run(0) still runs one frame, which starts the cards and the shuffler; without it, clicks
		// reach no handler.
		EngineLoop.run(0);
		foreach (GameCard card in cards)
		{
			card.Disable();
		}
		shuffler.playDealingSound();
		shuffler.playShuffleSound();
		Console.WriteLine("click on Card 2 while shuffling");
		// The item is disabled, so this click prints nothing.
		cards[1].GetComponent<tk2dUIItem>().click();
		// BonusTests expects this to set the endShuffleAnimation trigger and let the cards take
		// touches again.
		shuffler.onSuffleEnd();
		Console.WriteLine("click on Card 2 after the shuffle");
		cards[1].GetComponent<tk2dUIItem>().click();

		Console.WriteLine("== 7. Weapon pick");
		GameObject weaponObject = new GameObject("Bow button");
		tk2dUIItem weaponItem = weaponObject.AddComponent<tk2dUIItem>();
		WeaponSelectButton weaponButton = weaponObject.AddComponent<WeaponSelectButton>();
		weaponButton.buttonWeapon = WeaponTypes.BOW;
		weaponButton.onWeaponSelect = (weapon, selected) => Console.WriteLine("selected " + weapon + " from " + selected.name);
		EngineLoop.run(0);
		Console.WriteLine("click");
		weaponItem.click();
		// Clicks after Disable print nothing.
		weaponButton.Disable();
		Console.WriteLine("click after Disable");
		weaponItem.click();
	}

	private static void printPlayer(Player player)
	{
		Console.WriteLine("balance " + player.getBalance() + ", level " + player.getLevel() + ", score " + player.getScore());
	}

	/// <summary>
	/// Fills a private serialized field, as Unity does when it loads a scene.
	/// </summary>
	private static void setSerializedField(object component, string name, object value)
	{
		// GetField finds only fields declared on the component's own type. A wrong name gives
		// null, and SetValue then throws NullReferenceException.
		component.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
	}
}
