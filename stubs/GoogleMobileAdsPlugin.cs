// Stand-in for the mobile ads plugin: it keeps whether the banner shows and prints each change.
// No ad network is reached.
using System;

public static class GoogleMobileAdsPlugin
{
	public static bool bannerShown;
	
	public static void ShowBannerView()
	{
		SetBanner(true);
	}
	
	public static void HideBannerView()
	{
		SetBanner(false);
	}
	
	static void SetBanner(bool shown)
	{
		if (shown != bannerShown)
		{
			Console.WriteLine(shown ? "ad banner shown" : "ad banner hidden");
		}
		bannerShown = shown;
	}
}
