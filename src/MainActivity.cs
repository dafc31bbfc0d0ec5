/*
 * Plays a set of bundled clips: each of seven buttons loads one raw resource into the VideoView
 * and also builds a separate MediaPlayer for the same clip, so the audio can keep going in the
 * background. All clip handlers share one click counter captured from OnCreate, and every third
 * selection requests a full-page ad. A banner ad loads at startup. EndSound must run before each
 * new player is created, because it pauses background audio and releases the previous player.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;

using Android.Gms.Ads;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using adeb.AdMob;

namespace adeb
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme", MainLauncher = true,ScreenOrientation =ScreenOrientation.Portrait)]
    public class MainActivity : AppCompatActivity
    {
        protected AdView adView;
		Button b1, b2, b3, b4, b5, b6, b7,bbkg;
		ImageButton  apps, share;
		MediaController control;
		VideoView video;
		/// <summary>
		/// Audio-only copy of the current clip, used for background listening; it is released and
		/// replaced on every clip selection.
		/// </summary>
		MediaPlayer player;
		/// <summary>
		/// 0 while background audio is off, 1 while the player is playing it.
		/// </summary>
		int inBackground;
   
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Set our view from the "main" layout resource 
            SetContentView(Resource.Layout.activity_main);

			adView = FindViewById<AdView>(Resource.Id.adViewView);

			b1 = FindViewById<Button>(Resource.Id.mb1);
			b2 = FindViewById<Button>(Resource.Id.mb2);
			b3 = FindViewById<Button>(Resource.Id.mb3);
			b4 = FindViewById<Button>(Resource.Id.mb4);
			b5 = FindViewById<Button>(Resource.Id.mb5);
			b6 = FindViewById<Button>(Resource.Id.mb6);
			b7 = FindViewById<Button>(Resource.Id.mb7);
			bbkg = FindViewById<Button>(Resource.Id.bbkg);
			share = FindViewById<ImageButton>(Resource.Id.share);
			apps = FindViewById<ImageButton>(Resource.Id.myapps);
			inBackground = 0;

			video = FindViewById<VideoView>(Resource.Id.videi);
			// Points at the first clip, but the VideoView gets no URI until a clip button is
			// pressed.
			var uri = Android.Net.Uri.Parse("android.resource://" + Application.PackageName + "/" + Resource.Raw.math);
			// Click counter shared by all seven clip handlers through the closure; it is not reset
			// and not saved across activity restarts.
			int i = 0;

			MobileAds.Initialize(ApplicationContext, "ca-app-pub-0000000000000000~0000000000");
			// Create an ad request.

			AdRequest adRequest = new AdRequest.Builder().Build();
			// Start loading the ad in the background.
			adView.LoadAd(adRequest);


			// The true argument asks the controller to show fast-forward and rewind buttons.
			control = new MediaController(this, true);
			video.SetMediaController(control);
			// Created up front so the background button and the first EndSound call already have a
			// player to work with.
			player = MediaPlayer.Create(this, Resource.Raw.math);
			
			
			video.SetBackgroundResource(Resource.Drawable.btnwV);


			// The seven clip handlers follow the same steps and differ only in the raw resource
			// they load.
			b1.Click += delegate
			{
				// Must precede the next line: otherwise the old player is overwritten without
				// being released and could keep playing.
				EndSound();



				player = MediaPlayer.Create(this, Resource.Raw.math);
				uri = Android.Net.Uri.Parse("android.resource://" + Application.PackageName + "/" + Resource.Raw.math);
				video.SetVideoURI(uri);

				video.Start();
				control.Show();
				i++;
				// Counts this selection; for example, the third, sixth and ninth clicks across any
				// clip buttons each trigger an interstitial.
				ShowAdEveryThird(i);

			};
			b2.Click += delegate
			{
				EndSound();



				player = MediaPlayer.Create(this, Resource.Raw.mawwa);
				uri = Android.Net.Uri.Parse("android.resource://" + Application.PackageName + "/" + Resource.Raw.mawwa);
				video.SetVideoURI(uri);

				video.Start();
				control.Show();
				i++;
				ShowAdEveryThird(i);
				// This handler and the b5 handler also request a fresh banner.
				adView.LoadAd(adRequest);
			};
			b3.Click += delegate
			{
				EndSound();



				player = MediaPlayer.Create(this, Resource.Raw.Imamb);
				uri = Android.Net.Uri.Parse("android.resource://" + Application.PackageName + "/" + Resource.Raw.Imamb);
				video.SetVideoURI(uri);

				video.Start();
				control.Show();
				i++;
				ShowAdEveryThird(i);

			};
			b4.Click += delegate
			{
				EndSound();



				player = MediaPlayer.Create(this, Resource.Raw.Imams);
				uri = Android.Net.Uri.Parse("android.resource://" + Application.PackageName + "/" + Resource.Raw.Imams);
				video.SetVideoURI(uri);

				video.Start();
				control.Show();
				i++;
				ShowAdEveryThird(i);

			};

			b5.Click += delegate
			{
				EndSound();



				player = MediaPlayer.Create(this, Resource.Raw.matr);
				uri = Android.Net.Uri.Parse("android.resource://" + Application.PackageName + "/" + Resource.Raw.matr);
				video.SetVideoURI(uri);

				video.Start();
				control.Show();
				i++;
				ShowAdEveryThird(i);
				adView.LoadAd(adRequest);
			};
			b6.Click += delegate
			{
				EndSound();



				player = MediaPlayer.Create(this, Resource.Raw.Nad);
				uri = Android.Net.Uri.Parse("android.resource://" + Application.PackageName + "/" + Resource.Raw.Nad);
				video.SetVideoURI(uri);

				video.Start();
				control.Show();
				i++;
				ShowAdEveryThird(i);

			};
			b7.Click += delegate
			{
				EndSound();



				player = MediaPlayer.Create(this, Resource.Raw.Mawa);
				uri = Android.Net.Uri.Parse("android.resource://" + Application.PackageName + "/" + Resource.Raw.Mawa);
				video.SetVideoURI(uri);

				video.Start();
				control.Show();
				i++;
				ShowAdEveryThird(i);
			};
			bbkg.Click += delegate
			{
				// inBackground is 0 while background audio is off and 1 while it plays. The video pauses
				// and the separate MediaPlayer for the same clip takes over, starting from its own
				// position rather than the video's.
				if (inBackground == 0)
				{
					video.Pause();
					player.Start();
					inBackground = 1;
					Toast.MakeText(this, "يمكنك الخروج الان والاستماع", ToastLength.Short).Show();
					bbkg.Text = "اضغط هنا للايقاف";
				}
				else
				{
					player.Pause();
					inBackground = 0;
					bbkg.Text = "الاستماع في الخلفيه";
				}
			};
			apps.Click += delegate
			{
				// ACTION_VIEW lets the system pick an app that can open the store page.
				Android.Net.Uri storePage = Android.Net.Uri.Parse("https://play.google.com/store/apps/developer?id=Galvivex-Tech");

				Intent storeIntent = new Intent(Intent.ActionView,storePage);
				StartActivity(storeIntent);
			};
			share.Click += delegate
			{
				ShareApp();
			};
		}
		private void ShareApp()
		{
			// A plain-text send intent wrapped in a chooser, so the user picks the target app.
			Intent intent = new Intent(Intent.ActionSend);
			intent.SetType("text/plain");
			string text = " اجمل اغاني ومواويل اديب الديخ - بدون نت حمله الان " + "https://play.google.com/store/apps/details?id=adeb.adeb" + " ";
			intent.PutExtra(Intent.ExtraText, text);
			StartActivity(Intent.CreateChooser(intent,"Shearing Option"));

		}
		/// <summary>
		/// Empty override: the back key does nothing, so this screen is not closed by it.
		/// </summary>
		public override void OnBackPressed(){}
		/// <summary>
		/// Stops background audio before a new clip is chosen, so two tracks never play at once, and
		/// releases the old clip's player before the new one is made.
		/// </summary>
		private void EndSound()
		{
			if (inBackground == 1)
            {
				player.Pause();
				inBackground = 0;
            }
			// Releasing frees the old clip's resources.
			player.Release();
		}

		protected override void OnDestroy()
		{
			// Frees the player that was created most recently.
			player.Release();
			base.OnDestroy();
		}

		/// <summary>
		/// A new interstitial is built and loaded on every call; it is shown only when the load
		/// callback fires and the ad reports itself loaded, so a failed load shows nothing.
		/// </summary>
		private void ShowInterstitial()
        {
			var interstitialAd = AdWrapper.ConstructFullPageAd(this, GetString(Resource.String.Inter));
			AdLoadedListener listener = new AdLoadedListener();
			listener.AdLoaded += () => { if (interstitialAd.IsLoaded) { interstitialAd.Show(); } };
			interstitialAd.AdListener = listener;
			AdWrapper.LoadAd(interstitialAd);


        }

		private void ShowAdEveryThird(int i)
        {
			// Only multiples of three pass: i = 4 gives 1 and shows nothing, while i = 6 gives 0
			// and shows an ad.
			if(i%3==0)
            {
				ShowInterstitial();
			}
	
		}






	}
}
