// Stand-in for Xamarin.Forms.Platform.Android's Forms (Init, Context) and ExportRendererAttribute,
// which live in namespace Xamarin.Forms. Init does what the Android platform does for the shared
// code: sets Device.PlatformServices (RuntimePlatform "Android"), registers an
// ISystemResourcesProvider, the [ExportRenderer] and [Dependency] types of the loaded assemblies,
// and answers the pages' alert, action sheet and prompt messages through the person at the device
// (StandIn.Device.Ask).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Page), typeof (PageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.TabbedPage), typeof (TabbedRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.TableView), typeof (TableViewRenderer))]

namespace Xamarin.Forms
{
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target)
		{
		}
	}

	public static class Forms
	{
		static readonly object dialogs = new object ();

		[Obsolete ("Context is obsolete as of version 2.5. Please use a local context instead.")]
		public static Context Context { get; private set; }

		public static void Init (Context activity, Bundle bundle)
		{
			Context = activity;

			// The app's own assemblies (shared code, binding, stand-ins) are loaded now, so that
			// GetAssemblies finds their [ExportRenderer] and [Dependency] attributes.
			foreach (var name in activity.GetType ().Assembly.GetReferencedAssemblies ()) {
				try {
					Assembly.Load (name);
				} catch (IOException) {
				}
			}

			Device.SetIdiom (TargetIdiom.Phone);
			Device.PlatformServices = new AndroidPlatformServices ();
			DependencyService.Register<ISystemResourcesProvider, ResourcesProvider> ();
			Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute) });

			MessagingCenter.Unsubscribe<Page, AlertArguments> (dialogs, Page.AlertSignalName);
			MessagingCenter.Unsubscribe<Page, ActionSheetArguments> (dialogs, Page.ActionSheetSignalName);
			MessagingCenter.Unsubscribe<Page, PromptArguments> (dialogs, Page.PromptSignalName);
			MessagingCenter.Subscribe<Page, AlertArguments> (dialogs, Page.AlertSignalName, OnAlertRequested);
			MessagingCenter.Subscribe<Page, ActionSheetArguments> (dialogs, Page.ActionSheetSignalName, OnActionSheetRequested);
			MessagingCenter.Subscribe<Page, PromptArguments> (dialogs, Page.PromptSignalName, OnPromptRequested);
		}

		// An alert with one button (DisplayAlert(title, message, cancel)) has no accept text: its
		// only button is then listed first.
		static async void OnAlertRequested (Page sender, AlertArguments arguments)
		{
			var buttons = arguments.Accept == null ? new [] { arguments.Cancel, null } : new [] { arguments.Accept, arguments.Cancel };
			var answer = await Ask (new StandIn.Question { Kind = "alert", Title = arguments.Title, Message = arguments.Message, Buttons = buttons });
			arguments.SetResult (answer != null && answer == arguments.Accept);
		}

		static async void OnActionSheetRequested (Page sender, ActionSheetArguments arguments)
		{
			var buttons = new [] { arguments.Cancel, arguments.Destruction }.Concat (arguments.Buttons ?? Enumerable.Empty<string> ()).ToArray ();
			arguments.SetResult (await Ask (new StandIn.Question { Kind = "actionsheet", Title = arguments.Title, Buttons = buttons }));
		}

		static async void OnPromptRequested (Page sender, PromptArguments arguments)
		{
			var answer = await Ask (new StandIn.Question { Kind = "prompt", Title = arguments.Title, Message = arguments.Message, Buttons = new [] { arguments.Accept, arguments.Cancel } });
			arguments.SetResult (answer);
		}

		// With no one at the device the dialog stays open, unanswered.
		static Task<string> Ask (StandIn.Question question)
		{
			var ask = StandIn.Device.Ask;
			if (ask == null) {
				Console.WriteLine ("[" + question.Kind + "] " + question.Title + ": " + question.Message + " (no one to answer)");
				return new TaskCompletionSource<string> ().Task;
			}
			return ask (question);
		}

		class AndroidPlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired => false;

			public OSAppTheme RequestedTheme => OSAppTheme.Light;

			public string RuntimePlatform => Device.Android;

			// No UI thread here: the action runs at once on the calling thread.
			public void BeginInvokeOnMainThread (Action action) => action ();

			public Ticker CreateTicker () => new AndroidTicker ();

			public Assembly[] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();

			public string GetHash (string input) => GetMD5Hash (input);

			public string GetMD5Hash (string input)
			{
				var bytes = MD5.HashData (Encoding.UTF8.GetBytes (input));
				return string.Concat (bytes.Select (b => b.ToString ("x2")));
			}

			// Android's text sizes in sp.
			public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size) {
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				case NamedSize.Body: return 16;
				case NamedSize.Caption: return 12;
				case NamedSize.Header: return 96;
				case NamedSize.Title: return 24;
				case NamedSize.Subtitle: return 16;
				default: return 14;
				}
			}

			public Color GetNamedColor (string name) => Color.Default;

			// Nothing is drawn, so nothing has a native size.
			public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest (Size.Zero);

			public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
			{
				using (var client = new HttpClient ())
					return new MemoryStream (await client.GetByteArrayAsync (uri, cancellationToken));
			}

			public IIsolatedStorageFile GetUserStoreForApplication () => throw new NotSupportedException ("no isolated storage on this stand-in");

			public void OpenUriAction (Uri uri) => Console.WriteLine ("[open] " + uri);

			public void QuitApplication () => Console.WriteLine ("[quit]");

			public void StartTimer (TimeSpan interval, Func<bool> callback)
			{
				Timer timer = null;
				timer = new Timer (_ => {
					if (!callback ())
						timer.Dispose ();
				}, null, interval, interval);
			}
		}

		class AndroidTicker : Ticker
		{
			Timer timer;

			protected override void EnableTimer () => timer = new Timer (_ => SendSignals (16), null, 16, 16);

			protected override void DisableTimer ()
			{
				timer?.Dispose ();
				timer = null;
			}
		}

		class ResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources () => new ResourceDictionary ();
		}
	}
}
