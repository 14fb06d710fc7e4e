// Stand-in for the AppTracker ad SDK, not the SDK itself: it shows no ad, and checks or makes no
// key. Each call writes a line naming the call and its module.
using System;

public class AppTrackerAndroid
{
	public static void loadModuleToCache(string location)
	{
		Console.WriteLine("AppTracker loadModuleToCache " + location);
	}

	public static void startSession(string apiKey)
	{
		Console.WriteLine("AppTracker startSession");
	}

	public static void loadModule(string location)
	{
		Console.WriteLine("AppTracker loadModule " + location);
	}
}
