using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the free-coin timer label once per second. onCollectChange is invoked unconditionally, so
/// it must be assigned before the first tick.
/// </summary>
public class CollectComponent : MonoBehaviour 
{
	public delegate void CollectChange(string newLabel, bool canCollect);
	public CollectChange onCollectChange;

	private static readonly int baseAmount = 500;
	private static readonly int bonusForLevel = 20;
	private static readonly float defaultCollectHours = 3;
	
	private DateTime nextCollect;
	
	/// <summary>
	/// Called when as soon as the object is instanced, will keep the timer going
	/// </summary>
	private void Start ()
	{
		// Started by name so it can be stopped with StopCoroutine("collectTick").
		StartCoroutine("collectTick");
	}
	
	/// <summary>
	/// Coroutine that will keep the collect timer going
	/// </summary>
	IEnumerator collectTick ()
	{
		while (true)
		{
			updateCollect();
			yield return new WaitForSeconds(1.0F);
		}
	}
	

	/// <summary>
	/// This updates the collect text accordingly to the time, and calls the onCollectChange delegate if set
	/// </summary>
	private void updateCollect ()
	{
		TimeSpan ts = nextCollect.Subtract(DateTime.Now);

		// canCollect also covers a date more than one interval ahead, so the label shows "Collect"
		// then too.
		if (canCollect())
		{
			ts = new TimeSpan(0);
		}

		string label;
		bool isCollectable = false;

		if (ts.TotalSeconds == 0)
		{
			label = "Collect";
			isCollectable = true;
		}
		else
		{
			// Formats the remaining time through a DateTime. For example, 2h 5m 3s becomes
			// "2:05:03".
			DateTime conversion = new DateTime(ts.Ticks);
			label = conversion.ToString("H:mm:ss");
		}
		
		onCollectChange(label, isCollectable);
	}

	private float getCollectInterval()
	{
		// Zero or negative config values fall back to 3 hours.
		if (GameConfig.data.collectHoursDuration > 0)
		{
			return GameConfig.data.collectHoursDuration;
		}

		return defaultCollectHours;
	}

	public float getInitialBonusHoursInterval()
	{
		return getCollectInterval();
	}

	
	public DateTime makeNextCollectDate()
	{
		// The interval is rounded to whole minutes. For example, 2.5 hours is 150 minutes, and
		// 0.01 hours is 0.6, which rounds to 1 minute.
		return DateTime.Now.AddMinutes((int)Math.Round(getCollectInterval() *60));
	}

	/// <summary>
	/// Returns if it's time to collect yet
	/// </summary>
	/// <returns></returns>
	public bool canCollect()
	{
		TimeSpan ts = nextCollect.Subtract(DateTime.Now);
		// Also true when the stored date lies more than one interval in the future, as after the
		// device clock moves back.
		if (ts.Ticks <= 0 || getCollectInterval() < ts.TotalHours)
			return true;
		return false;
	}
	
	/// <summary>
	/// Sets the next collect and updates the collect object right afterwards
	/// </summary>
	/// <param name="nextCollect">Next collect.</param>
	public void setNextCollectDate(DateTime nextCollect)
	{
		this.nextCollect = nextCollect;
		updateCollect();
	}
	
	private void Update ()
	{
		
	}
	
	/// <summary>
	/// Gets the collect bonus amount.
	/// </summary>
	/// <returns>The collect bonus.</returns>
	public int getCollectBonus(int level)
	{
		// Example: level 1 gives 500, level 10 gives 500 + 20·9 = 680, and level 0 gives 480.
		return baseAmount + (bonusForLevel * (level - 1));
	}
}
