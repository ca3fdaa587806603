using System;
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
	/// app's client keeps the address it was started with), with a fresh settings store each test.
	/// </summary>
	public abstract class AppTest
	{
		static readonly string folder = Directory.CreateTempSubdirectory("me-tests").FullName;
		static readonly WebApplication server = ServerHost.Start();
		protected static Store Store => server.GetStore();

		protected AppTest()
		{
			var settings = Path.Combine(folder, "Settings.json");
			Environment.SetEnvironmentVariable("ME_SETTINGS_FILE", settings);
			File.Delete(settings);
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
	}
}
