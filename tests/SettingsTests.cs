/*
 * Checks that the mute toggle drives AudioListener.volume and is kept for a new
 * GameSettingsManager, and that NotificationManager sends and cancels through ELANManager's
 * pending list.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
	[Fact]
	public void toggleMuteSwitchesTheVolumeAndIsKept()
	{
		GameSettingsManager settings = new GameSettingsManager();
		Assert.False(settings.getMuteSetting());
		Assert.Equal(1.0f, AudioListener.volume);

		settings.toggleMute();
		Assert.True(settings.getMuteSetting());
		Assert.Equal(0.0f, AudioListener.volume);

		// The volume is reset by hand so the next line shows that a new manager reapplies the
		// stored mute itself.
		AudioListener.volume = 1.0f;
		Assert.True(new GameSettingsManager().getMuteSetting());
		Assert.Equal(0.0f, AudioListener.volume);

		settings.toggleMute();
		Assert.False(settings.getMuteSetting());
		Assert.Equal(1.0f, AudioListener.volume);
	}

	[Fact]
	public void notificationsAreSentAndCancelled()
	{
		// 10800 s is three hours.
		NotificationManager.SendNotification("Free coins", "Ready to collect", 10800);

		ELANManager.Notification sent = Assert.Single(ELANManager.pending);
		Assert.Equal("Free coins", sent.title);
		Assert.Equal("Ready to collect", sent.message);
		Assert.Equal(10800, sent.delay);

		NotificationManager.CancelAllNotifications();
		Assert.Empty(ELANManager.pending);
	}
}
