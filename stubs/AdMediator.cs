// Stand-in for the ad network's SDK: no ad is ever shown. Each call prints a line and is counted
// for the host to read.
using System;

public static class AdMediator
{
	public static int networksSetUp;
	public static int adsShown;

	public static void initAdNetworksWithKey(int key, bool testMode)
	{
		networksSetUp++;
		Console.WriteLine("AdMediator: ad networks set up (stand-in, no ads)");
	}

	public static void showInterstitial()
	{
		adsShown++;
		Console.WriteLine("AdMediator: interstitial ad #" + adsShown + " (stand-in, nothing shown)");
	}
}
