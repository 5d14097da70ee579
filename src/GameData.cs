using UnityEngine;
using System;

/// <summary>
/// The player's saved values, kept in PlayerPrefs; long and DateTime values are stored as strings.
/// </summary>
public class GameData
{
	public long balance;
	public long score;
	public int level;
	public int lastBet;
	public DateTime nextCollectDate;
	public long jackpot;
	public bool hasSeenBonus;
	public string deviceId;

	/// <summary>
	/// A new player starts at level 1 with a new device id, which is saved at once.
	/// </summary>
	public void load()
	{
		balance = long.Parse(PlayerPrefs.GetString("balance", "0"));
		score = long.Parse(PlayerPrefs.GetString("score", "0"));
		level = PlayerPrefs.GetInt("level", 1);
		lastBet = PlayerPrefs.GetInt("lastBet", 0);
		nextCollectDate = new DateTime(long.Parse(PlayerPrefs.GetString("nextCollectDate", "0")));
		jackpot = long.Parse(PlayerPrefs.GetString("jackpot", "0"));
		hasSeenBonus = PlayerPrefs.GetInt("hasSeenBonus", 0) == 1;
		deviceId = PlayerPrefs.GetString("deviceId", "");

		if (deviceId == "")
		{
			deviceId = Guid.NewGuid().ToString();
			save();
		}
	}

	public void save()
	{
		PlayerPrefs.SetString("balance", balance.ToString());
		PlayerPrefs.SetString("score", score.ToString());
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("lastBet", lastBet);
		PlayerPrefs.SetString("nextCollectDate", nextCollectDate.Ticks.ToString());
		PlayerPrefs.SetString("jackpot", jackpot.ToString());
		PlayerPrefs.SetInt("hasSeenBonus", hasSeenBonus ? 1 : 0);
		PlayerPrefs.SetString("deviceId", deviceId);
		PlayerPrefs.Save();
	}
}
