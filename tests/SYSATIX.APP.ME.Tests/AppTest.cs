using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using StandIn;
using SYSATIX.APP.ME.Server;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYSATIX.APP.ME.Tests
{
	/// <summary>
	/// Starts the app through MainActivity as the device does, against one in-process server (the
	/// app's client keeps the address it was started with), with the app's data folder in a temporary
	/// folder and a fresh settings store each test.
	/// </summary>
	public abstract class AppTest
	{
		static readonly string folder = Directory.CreateTempSubdirectory("me-tests").FullName;
		static readonly WebApplication server = ServerHost.Start();
		protected static Store Store => server.GetStore();

		protected AppTest()
		{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
			File.Delete(Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "Plugin.Settings")).FullName, "Settings.json"));
			Store.Offline = false;
			StandIn.Device.Ask = DeviceHost.Ask;
		}

		protected static void StartApp(params string[] settings)
		{
			var registration = server.Urls.First() + "/meregwebapi";
			DeviceHost.Start(settings.Append("RegWebSvcUrl1Key=" + registration).Append("RegWebSvcUrl2Key=" + registration).ToArray());
			DeviceHost.Settle();
		}

		protected static Page Top => DeviceHost.Top;

		/// <summary>Waits (at most 15 s) until the condition holds, keeping the shown pages up to date.</summary>
		protected static T WaitFor<T>(Func<T> value, string what)
		{
			var watch = Stopwatch.StartNew();
			while (true)
			{
				DeviceHost.Update();
				T v = default;
				try { v = value(); } catch (Exception) { }
				if (v != null && !v.Equals(default(T)) && !(v is false))
					return v;
				if (watch.ElapsedMilliseconds > 15000)
					throw new TimeoutException("waited for " + what + "; screen:\n" + DeviceHost.Render());
				Thread.Sleep(50);
			}
		}

		protected static TPage WaitForPage<TPage>() where TPage : Page => WaitFor(() => Top as TPage, typeof(TPage).Name);

		/// <summary>Waits for the app's question and answers it; returns the question.</summary>
		protected static Question Answer(string answer)
		{
			var q = WaitFor(() => DeviceHost.Pending, "a question");
			DeviceHost.Answer(answer);
			return q;
		}

		protected static T Find<T>(Page page, string name) where T : class => page.FindByName<T>(name);

		/// <summary>Types the id and password into LoginPage's cells and taps Login.</summary>
		protected static void Login(string id, string password)
		{
			var login = WaitForPage<LoginPage>();
			var cells = Find<TableView>(login, "loginTable").Root[0].Cast<EntryCell>().ToList();
			cells[0].Text = id;
			cells[1].Text = password;
			Find<Button>(login, "btnLogin").SendClicked();
		}

		/// <summary>Starts the app and signs in, answering its questions in turn; returns the WFM page.</summary>
		protected static WFMPage SignIn(string id, string password, params string[] answers)
		{
			StartApp();
			Login(id, password);
			foreach (var a in answers)
				Answer(a);
			return WaitForPage<WFMPage>();
		}

		// bsmith signs in with the company alias and sets the six-digit PIN 123456 (asked twice).
		protected static WFMPage SignInBob() => SignIn("bsmith", "secret2", "ACME", "123456", "123456");

		protected static void Tap(View view)
		{
			foreach (var g in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
				g.SendTapped(view);
		}

		/// <summary>The element and all it holds: layouts' children, table cells, view cells' views.</summary>
		protected static IEnumerable<Element> All(Element e)
		{
			yield return e;
			var children = e is TableView tv ? tv.Root.SelectMany(s => s).Cast<Element>()
				: e is ViewCell vc ? new Element[] { vc.View } : ((IElementController)e).LogicalChildren;
			foreach (var c in children.Where(c => c != null).ToList())
				foreach (var d in All(c))
					yield return d;
		}
	}
}
