// Stand-in for the Android device and the Xamarin Android API: only the members that adeb calls.
// It does a device's part: it lays out the views, starts the launcher activity, taps views named on
// standard input, destroys the activity at the input's end, and prints as a line what a device would
// show or play.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public class ActivityAttribute : Attribute
	{
		public string Label, Theme;
		public bool MainLauncher;
		public Content.PM.ScreenOrientation ScreenOrientation;
	}

	static class Device
	{
		static Type[] kinds = typeof(Device).Assembly.GetTypes().First(t => t.Name == "Resource").GetNestedTypes();
		internal static XDocument Xml(string path) => XDocument.Load(Path.Combine(AppContext.BaseDirectory, path));
		internal static string Name(int id) => kinds.SelectMany(t => t.GetFields()).First(f => (int)f.GetValue(null) == id).Name;
		internal static object Id(string name) => kinds.First(t => t.Name == "Id").GetField(name)?.GetValue(null);
	}

	public class Activity : Context
	{
		Dictionary<int, View> views = new Dictionary<int, View>();

		/// <summary>
		/// Gives the activity itself, unlike Android, where Application is the app's Application
		/// object.
		/// </summary>
		public Context Application => this;

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnDestroy()
		{
		}

		/// <summary>
		/// Only prints a line, unlike Android, whose default finishes the activity.
		/// </summary>
		public virtual void OnBackPressed() => Console.WriteLine("activity finished");

		public void SetContentView(int layoutResId)
		{
			XNamespace android = "http://schemas.android.com/apk/res/android";
			foreach (var element in Device.Xml("Resources/layout/" + Device.Name(layoutResId) + ".xml").Descendants().Where(e => e.Attribute(android + "id") != null))
			{
				var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetTypes().First(t => t.Name == element.Name.LocalName.Split('.').Last()));
				view.Name = element.Attribute(android + "id").Value.Split('/').Last();
				view.Label = (string)element.Attribute(android + "text");
				views[(int)Device.Id(view.Name)] = view;
			}
		}

		public T FindViewById<T>(int id) where T : View => views.GetValueOrDefault(id) as T;

		/// <summary>
		/// The launcher's part: makes the activity whose [Activity] says MainLauncher = true and creates it.
		/// </summary>
		public static Activity Launch()
		{
			var activity = (Activity)Activator.CreateInstance(typeof(Activity).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
			activity.OnCreate(null);
			return activity;
		}

		static void Main()
		{
			var activity = Launch();
			for (string line; (line = Console.ReadLine()) != null;)
			{
				if (line == "back")
				{
					activity.OnBackPressed();
				}
				else if (Device.Id(line) is int id)
				{
					activity.FindViewById<View>(id).PerformClick();
				}
				else
				{
					Console.WriteLine("no view " + line);
				}
			}
			activity.OnDestroy();
		}
	}
}

namespace Android.Content
{
	public class Context
	{
		public Context ApplicationContext => this;
		public string PackageName => (string)App.Device.Xml("Properties/AndroidManifest.xml").Root.Attribute("package");
		public string GetString(int resId) => App.Device.Xml("Resources/values/strings.xml").Root.Elements("string").First(e => (string)e.Attribute("name") == App.Device.Name(resId)).Value;
		public void StartActivity(Intent intent) => Console.WriteLine("start " + intent);
	}

	public class Intent
	{
		public const string ActionView = "android.intent.action.VIEW", ActionSend = "android.intent.action.SEND", ExtraText = "android.intent.extra.TEXT";
		string action, type;
		Net.Uri data;
		Dictionary<string, object> extras = new Dictionary<string, object>();

		public Intent(string action, Net.Uri uri = null)
		{
			this.action = action;
			data = uri;
		}

		public void SetType(string type) => this.type = type;
		public void PutExtra(string name, string value) => extras[name] = value;
		public static Intent CreateChooser(Intent target, string title) => new Intent("android.intent.action.CHOOSER") { extras = { ["android.intent.extra.TITLE"] = title, ["android.intent.extra.INTENT"] = target } };
		public override string ToString() => "Intent { act=" + action + (data == null ? "" : " dat=" + data) + (type == null ? "" : " typ=" + type) + string.Concat(extras.Select(e => " " + e.Key + "=" + e.Value)) + " }";
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}
}

namespace Android.Media
{
	public class MediaPlayer
	{
		string clip;
		public static MediaPlayer Create(Context context, int resid) => new MediaPlayer { clip = App.Device.Name(resid) };
		public void Start() => Console.WriteLine("audio plays " + clip);
		public void Pause() => Console.WriteLine("audio paused " + clip);
		public void Release() => Console.WriteLine("audio released " + clip);
	}
}

namespace Android.Net
{
	public class Uri
	{
		string text;
		public static Uri Parse(string uriString) => new Uri { text = uriString };
		public override string ToString() => text;
	}
}

namespace Android.OS
{
	public class Bundle
	{
	}
}

namespace Android.Provider
{
}

namespace Android.Runtime
{
}

namespace Android.Support.V7.App
{
	public class AppCompatActivity : Android.App.Activity
	{
	}
}

namespace Android.Views
{
	public class View
	{
		internal string Name, Label;
		public event EventHandler Click;
		public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
		/// <summary>
		/// Empty body: the resource is ignored, unlike Android, which sets it as the view's
		/// background.
		/// </summary>
		public void SetBackgroundResource(int resid)
		{
		}
	}
}

namespace Android.Widget
{
	public class Button : View
	{
		public string Text
		{
			get => Label;
			set => Console.WriteLine(Name + " text: " + (Label = value));
		}
	}

	public class ImageButton : View
	{
	}

	public class MediaController
	{
		public MediaController(Context context, bool useFastForward)
		{
		}

		public void Show()
		{
		}
	}

	public class VideoView : View
	{
		string clip;
		public void SetMediaController(MediaController controller)
		{
		}
		/// <summary>
		/// Reads the URI's last segment as a resource number, so one that is not an integer throws
		/// FormatException, unlike Android, which accepts any URI.
		/// </summary>
		public void SetVideoURI(Net.Uri uri) => clip = App.Device.Name(int.Parse(uri.ToString().Split('/').Last()));
		public void Start() => Console.WriteLine("video plays " + clip);
		public void Pause() => Console.WriteLine("video paused");
	}

	public enum ToastLength
	{
		Short
	}

	public class Toast
	{
		string text;
		/// <summary>
		/// The duration is ignored, unlike Android, which uses it for how long the toast shows.
		/// </summary>
		public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
		public void Show() => Console.WriteLine("toast: " + text);
	}
}
