using System;

using Android.Content;
using Android.Gms.Ads;

namespace adeb.AdMob
{
	/// <summary>
	/// Builds and loads the full-page (interstitial) ads that MainActivity shows.
	/// </summary>
	public static class AdWrapper
	{
		public static InterstitialAd ConstructFullPageAd(Context context, string unitId) => new InterstitialAd(context) { AdUnitId = unitId };

		public static void LoadAd(InterstitialAd ad) => ad.LoadAd(new AdRequest.Builder().Build());
	}

	/// <summary>
	/// Raises AdLoaded when its ad has loaded.
	/// </summary>
	public class AdLoadedListener : AdListener
	{
		public event Action AdLoaded;

		public override void OnAdLoaded() => AdLoaded?.Invoke();
	}
}
