/*
 * Keeps a mute flag in a SettingsData object and mirrors it onto the global AudioListener volume,
 * 0 when muted and 1 when not.
 */
using UnityEngine;

public class GameSettingsManager 
{
	SettingsData _settingsData;
	public static GameSettingsManager instance;
	
	// Constructor
	public GameSettingsManager ()
	{
		_settingsData = new SettingsData();
		_settingsData.load();

		if(_settingsData.mute) 
		{
			AudioListener.volume = 0.0f;
		}
		else
		{
			AudioListener.volume = 1.0f;
		}
	}
	
	public static GameSettingsManager sharedManager()
	{
		// The first call builds the manager, which loads the settings and applies the volume;
		// later calls reuse that instance.
		if(instance == null)
			instance = new GameSettingsManager();
		return instance;
	}
	
	public void toggleMute()
	{
		_settingsData.mute = !_settingsData.mute;
		
		if(_settingsData.mute) 
		{
			AudioListener.volume = 0.0f;
		}
		else
		{
			AudioListener.volume = 1.0f;
		}
		// Flips, applies, then stores the new flag.
		_settingsData.save();
	}
	
	public bool getMuteSetting()
	{
		return _settingsData.mute;
	}
}
