/*
 * Keeps the mute flag in PlayerPrefs as 1 or 0, and save writes PlayerPrefs to storage.
 */
using UnityEngine;

public class SettingsData
{
	public bool mute;

	public void load()
	{
		mute = PlayerPrefs.GetInt("mute", 0) == 1;
	}

	public void save()
	{
		PlayerPrefs.SetInt("mute", mute ? 1 : 0);
		PlayerPrefs.Save();
	}
}
