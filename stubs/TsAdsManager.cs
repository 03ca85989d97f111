// Stand-in for the ad service: each call prints what was asked for; nothing is shown and no network
// is used.
using System;

public class TsAdsManager {
	public static void InitializeAdmobInterstitial () { Console.WriteLine ("ads: interstitial initialised"); }

	public static void ShowAdmobInterstitial () { Console.WriteLine ("ads: interstitial shown"); }

	public static void ShowUnityAd () { Console.WriteLine ("ads: Unity ad shown"); }

	public static void RateUs () { Console.WriteLine ("ads: rating page asked for"); }
}
