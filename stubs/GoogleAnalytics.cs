// Stand-in for the Google Analytics plug-in: no hit is sent.
using System;

public class GoogleAnalytics
{
	public static readonly GoogleAnalytics instance = new GoogleAnalytics();

	public void LogScreen(string name)
	{
		Console.WriteLine("Screen " + name);
	}
}
