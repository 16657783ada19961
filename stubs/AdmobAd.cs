// Stand-in for the AdMob ads plug-in: it shows no ads, it only prints what it is asked for.
using System;

public class AdmobAd
{
	public enum BannerAdType { SmartBanner }
	public enum AdLayout { Bottom }

	public static AdmobAd Instance() { return new AdmobAd(); }

	public void LoadBannerAd(BannerAdType type, AdLayout layout) { Console.WriteLine("ad: " + type + " at " + layout); }

	public void DestroyBannerAd() { Console.WriteLine("ad: banner destroyed"); }

	public void LoadInterstitialAd() { Console.WriteLine("ad: interstitial"); }
}
