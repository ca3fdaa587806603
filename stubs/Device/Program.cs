// Stand-in of the Android device (no real library): the terminal where a person uses the app.
// dotnet run --project stubs/Device [-- --setting KEY=VALUE ...]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace StandIn
{
	static class Program
	{
		static void Main(string[] args)
		{
			var settings = new List<string>();
			for (var i = 0; i + 1 < args.Length; i++)
				if (args[i] == "--setting")
					settings.Add(args[++i]);

			Device.Ask = DeviceHost.Ask;
			DeviceHost.Start(settings.ToArray());

			// One reader: a line read while a question waits answers it; otherwise it is an action.
			var lines = new BlockingCollection<string>();
			new Thread(() =>
			{
				string l;
				while ((l = Console.ReadLine()) != null)
					lines.Add(l);
				lines.CompleteAdding();
			}) { IsBackground = true }.Start();

			var shown = Show();
			while (true)
			{
				if (!lines.TryTake(out var line, 100))
				{
					if (lines.IsCompleted)
						break;
					// The app may change the screen later (a reply from the server): show it once it settles.
					if (DeviceHost.Pending == null && DeviceHost.Screen() != shown)
						shown = Show();
					continue;
				}
				if (Console.IsInputRedirected)
					Console.WriteLine("> " + line);
				if (DeviceHost.Pending != null)
					DeviceHost.Answer(line);
				else if (line.Trim() == "quit")
					break;
				else if (line.Trim() != "")
					try
					{
						DeviceHost.Do(line);
					}
					catch (Exception e)
					{
						Console.WriteLine("! " + e.Message);
					}
				shown = Show();
			}
			Environment.Exit(0);
		}

		// Waits for the app to settle, then prints the screen (unless a question waits).
		static string Show()
		{
			DeviceHost.Settle();
			if (DeviceHost.Pending != null)
				return null;
			var s = DeviceHost.Screen();
			Console.WriteLine();
			Console.Write(s);
			if (!Console.IsInputRedirected)
				Console.Write("> ");
			return s;
		}
	}
}
