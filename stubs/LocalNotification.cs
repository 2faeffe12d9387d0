// Stand-in for the device's local notification service: it keeps and prints what is pending.
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotification
{
	public static Dictionary<int, (int delay, string message)> pending = new Dictionary<int, (int, string)>();

	public static void SendNotification(int id, int delaySeconds, string message)
	{
		pending[id] = (delaySeconds, message);
		Debug.Log("Notification " + id + " in " + delaySeconds + " s: " + message);
	}

	public static void CancelAllNotifications()
	{
		pending.Clear();
		Debug.Log("Notifications cancelled");
	}
}
