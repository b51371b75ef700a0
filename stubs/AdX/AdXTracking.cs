// Stands in for the AdX ad-tracking plugin (AdXTracking): reports app opens and events to an ad-measurement
// service. Here the calls are only logged.
public static class AdXTracking
{
	public static void reportAppOpen(string clientId, string bundleId)
	{
		System.Console.WriteLine("[AdX] app open " + bundleId);
	}

	public static void SendAdXEvent(string clientId, string eventName, string data, string currency)
	{
		System.Console.WriteLine("[AdX] event " + eventName);
	}
}
