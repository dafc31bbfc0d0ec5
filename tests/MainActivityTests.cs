/*
 * Drives MainActivity through the stub device and checks the lines it prints. The constructor
 * sends console output into a buffer before launching, so the buffer first holds what OnCreate
 * printed. Tap then empties it, clicks the given views in order and returns only what those clicks
 * printed. xUnit builds a new instance for each test, so each test starts with a freshly created
 * activity.
 */
using System;
using System.IO;

using Android.App;
using Android.Views;
using Xunit;

namespace adeb
{
	public class MainActivityTests
	{
		StringWriter output = new StringWriter();
		Activity activity;

		public MainActivityTests()
		{
			Console.SetOut(output);
			activity = Activity.Launch();
		}

		string Tap(params int[] ids)
		{
			output.GetStringBuilder().Clear();
			foreach (var id in ids)
			{
				activity.FindViewById<View>(id).PerformClick();
			}
			return output.ToString();
		}

		[Fact]
		public void StartInitialisesAdsAndLoadsBanner()
		{
			Assert.IsType<MainActivity>(activity);
			Assert.Equal("ads initialised ca-app-pub-0000000000000000~0000000000\nadViewView banner loaded\n", output.ToString());
		}

		[Fact]
		public void SongPlaysItsClip()
		{
			Assert.Equal("audio released math\nvideo plays Imamb\n", Tap(Resource.Id.mb3));
		}

		[Fact]
		public void BackgroundTakesOverAndSongStopsIt()
		{
			Tap(Resource.Id.mb3);
			Assert.Equal("video paused\naudio plays Imamb\ntoast: يمكنك الخروج الان والاستماع\nbbkg text: اضغط هنا للايقاف\n", Tap(Resource.Id.bbkg));
			Assert.Equal("audio paused Imamb\nbbkg text: الاستماع في الخلفيه\n", Tap(Resource.Id.bbkg));
			// Tapped a third time, so the next song's tap begins by pausing and releasing Imamb
			// before playing Imams.
			Tap(Resource.Id.bbkg);
			Assert.Equal("audio paused Imamb\naudio released Imamb\nvideo plays Imams\n", Tap(Resource.Id.mb4));
		}

		[Fact]
		public void MoreAppsOpensStorePage()
		{
			Assert.StartsWith("start Intent { act=android.intent.action.VIEW dat=https://play.google.com/store/apps/developer?id=", Tap(Resource.Id.myapps));
		}

		[Fact]
		public void ShareSendsStoreLinkThroughChooser()
		{
			var shown = Tap(Resource.Id.share);
			Assert.StartsWith("start Intent { act=android.intent.action.CHOOSER", shown);
			Assert.Contains("INTENT=Intent { act=android.intent.action.SEND typ=text/plain android.intent.extra.TEXT=", shown);
			Assert.Contains("https://play.google.com/store/apps/details?id=adeb.adeb", shown);
		}

		[Fact]
		public void BackKeepsActivity()
		{
			// Tap with no ids only clears the buffer; the empty output then shows that
			// MainActivity's back handler prints nothing and does not reach the base, which prints
			// "activity finished".
			Tap();
			activity.OnBackPressed();
			Assert.Equal("", output.ToString());
		}

		[Fact]
		public void ThirdPlayShowsInterstitial()
		{
			Assert.DoesNotContain("interstitial", Tap(Resource.Id.mb1, Resource.Id.mb2));
			Assert.Contains("interstitial shown ca-app-pub-0000000000000000/0000000000\n", Tap(Resource.Id.mb5));
		}
	}
}
