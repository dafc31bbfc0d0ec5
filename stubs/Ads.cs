// Stand-in for Google Mobile Ads: there is no ad network here, so an ad loads at once and what a
// device would show is printed as a line.
using System;
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
	public static class MobileAds
	{
		public static void Initialize(Context context, string applicationCode) => Console.WriteLine("ads initialised " + applicationCode);
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdView : View
	{
		public void LoadAd(AdRequest request) => Console.WriteLine(Name + " banner loaded");
	}

	public class AdListener
	{
		public virtual void OnAdLoaded()
		{
		}
	}

	public class InterstitialAd
	{
		public InterstitialAd(Context context)
		{
		}

		public string AdUnitId { get; set; }
		public AdListener AdListener { get; set; }
		public bool IsLoaded { get; private set; }

		public void LoadAd(AdRequest request)
		{
			IsLoaded = true;
			AdListener?.OnAdLoaded();
		}

		public void Show() => Console.WriteLine("interstitial shown " + AdUnitId);
	}
}
