// Stand-in for the ELANManager local-notifications plugin (the device is not rebuilt): notifications
// wait in a list of pending ones instead of being scheduled on a device.
using System;
using System.Collections.Generic;

public class ELANManager
{
	public class Notification
	{
		public int id;
		public string title;
		public string message;
		public long delay;
	}

	public static List<Notification> pending = new List<Notification>();
	private static int s_lastId;

	public static int SendNotification(string title, string message, long delay)
	{
		Notification notification = new Notification { id = ++s_lastId, title = title, message = message, delay = delay };
		pending.Add(notification);
		Console.WriteLine("[notification " + notification.id + "] " + title + ": " + message + " in " + delay + " s");
		return notification.id;
	}

	public static void CancelAllNotifications()
	{
		pending.Clear();
	}
}
