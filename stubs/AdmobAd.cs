// Stand-in for the AdMob plug-in: no ad network is reached.
using System;

public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance()
	{
		return instance;
	}

	public void LoadInterstitialAd(bool option)
	{
		Console.WriteLine("Interstitial requested");
	}

	public void ShowInterstitialAd()
	{
		Console.WriteLine("Interstitial shown");
	}
}
