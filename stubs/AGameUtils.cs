// Stand-in for the analytics service: each call prints one line, and nothing is sent.
using System;

public static class AGameUtils
{
	public static void initAnalytics()
	{
		Console.WriteLine("AGameUtils.initAnalytics");
	}

	public static void LogAnalyticEvent(string name)
	{
		Console.WriteLine("AGameUtils.LogAnalyticEvent " + name);
	}
}
