/*
 * Forwards notification sending and cancelling to ELANManager; ClearRecivedNotifications has an
 * empty body.
 */
using UnityEngine;

public class NotificationManager
{
	public NotificationManager ()
	{
	}
	
	public static void ClearRecivedNotifications()
	{
	}
	
	public static void CancelAllNotifications()
	{
		ELANManager.CancelAllNotifications();
	}
	
	/// <summary>
	/// All three values are passed to ELANManager unchanged.
	/// </summary>
	public static void SendNotification(string title, string message, long delay)
	{
		ELANManager.SendNotification(title, message, delay);
	}
}
