// Stand-in for the OneSignal push service: it keeps what the game sets, and Receive hands a push to the game's
// handler, as the server does.
using System.Collections.Generic;
using UnityEngine;

public static class OneSignal
{
	public delegate void NotificationHandler(string message, Dictionary<string, object> additionalData, bool isActive);

	static NotificationHandler handler;
	public static bool vibrate, inAppAlert;
	public static Dictionary<string, string> tags = new Dictionary<string, string>();

	public static void Init(string appId, string googleProjectNumber, NotificationHandler notificationHandler) => handler = notificationHandler;
	public static void EnableVibrate(bool enable) => vibrate = enable;
	public static void EnableInAppAlertNotification(bool enable) => inAppAlert = enable;

	public static void SendTag(string key, string value)
	{
		tags[key] = value;
		Debug.Log("Push tag " + key + "=" + value);
	}

	public static void Receive(string message, Dictionary<string, object> additionalData, bool isActive) => handler(message, additionalData, isActive);
}
