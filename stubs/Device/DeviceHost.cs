// Stand-in of the Android device (no real library): starts 003's MainActivity as Android's launcher
// does, shows the page on top as numbered text, carries out a person's actions on it, sends
// OnAppearing/OnDisappearing and creates each shown page's registered renderer, as the Android
// platform would, and holds the app's dialogs until the person answers them.
using System;
using System.Collections;
using System.Collections.Generic;
using DiagnosticListener = System.Diagnostics.DiagnosticListener;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Settings;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace StandIn
{
	public static class DeviceHost
	{
		class Act { public object Target; public object Owner; public int Group, Row; }

		static readonly HashSet<Page> rendered = new HashSet<Page>();
		static readonly Queue<(Question Q, TaskCompletionSource<string> A)> questions = new Queue<(Question, TaskCompletionSource<string>)>();
		static List<Page> appeared = new List<Page>();
		static List<Act> acts = new List<Act>();
		static StringBuilder sb;

		/// <summary>Stores each KEY=VALUE in the settings store, then launches MainActivity.</summary>
		public static void Start(params string[] settings)
		{
			foreach (var s in settings)
			{
				var i = s.IndexOf('=');
				CrossSettings.Current.AddOrUpdateValue(s.Substring(0, i), s.Substring(i + 1));
			}
			// A new start of the app has none of an earlier run's dialogs.
			lock (questions)
				questions.Clear();
			var activity = new SYSATIX.APP.ME.Droid.MainActivity();
			typeof(SYSATIX.APP.ME.Droid.MainActivity).GetMethod("OnCreate", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(Android.OS.Bundle) }, null)
				.Invoke(activity, BindingFlags.DoNotWrapExceptions, null, new object[] { null }, null);
			Update();
		}

		/// <summary>The shown pages: the top modal page (else MainPage), then each NavigationPage's and TabbedPage's current page.</summary>
		public static List<Page> Chain()
		{
			var chain = new List<Page>();
			var main = Application.Current?.MainPage;
			if (main == null)
				return chain;
			var modals = main.Navigation.ModalStack;
			for (var p = modals.Count > 0 ? modals[modals.Count - 1] : main; p != null; p = p is NavigationPage n ? n.CurrentPage : p is TabbedPage t ? t.CurrentPage : null)
				chain.Add(p);
			return chain;
		}

		public static Page Top => Chain().LastOrDefault();

		/// <summary>Creates the renderer of each newly shown page, sends Disappearing/Appearing as the shown pages change and lays out new pages.</summary>
		public static void Update()
		{
			var chain = Chain();
			var created = chain.Where(p => rendered.Add(p)).ToList();
			foreach (var p in created)
				CreateRenderer(p);
			for (var i = appeared.Count - 1; i >= 0; i--)
				if (!chain.Contains(appeared[i]))
					appeared[i].SendDisappearing();
			foreach (var p in chain)
				if (!appeared.Contains(p))
					p.SendAppearing();
			appeared = chain;
		}

		// As the Android platform does for each page it shows (the renderer registered by [ExportRenderer], then the layout).
		static void CreateRenderer(Page page)
		{
			try
			{
				Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(page, Forms.Context);
				page.Layout(new Rectangle(0, 0, 360, 640)); // a portrait phone screen
			}
			catch (Exception e)
			{
				Console.WriteLine($"! the renderer of {page.GetType().Name} failed: {e}");
			}
		}

		// Counts the app's web requests in flight (HttpClient's diagnostic events), so that Settle waits for the replies.
		class Requests : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
		{
			public static int InFlight;
			public static long Last;   // Environment.TickCount64 of the last start or stop
			public void OnNext(DiagnosticListener listener)
			{
				if (listener.Name == "HttpHandlerDiagnosticListener")
					listener.Subscribe(this);
			}
			public void OnNext(KeyValuePair<string, object> e)
			{
				if (e.Key == "System.Net.Http.HttpRequestOut.Start")
					Interlocked.Increment(ref InFlight);
				else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
					Interlocked.Decrement(ref InFlight);
				else
					return;
				Last = Environment.TickCount64;
			}
			public void OnCompleted() { }
			public void OnError(Exception error) { }
		}

		static DeviceHost() => DiagnosticListener.AllListeners.Subscribe(new Requests());

		/// <summary>Waits until the app settles: no web request for a second and the screen unchanged for 300 ms (at most 10 s), or a question is waiting.</summary>
		public static void Settle()
		{
			string last = null;
			var lastCpu = TimeSpan.Zero;
			var all = Stopwatch.StartNew();
			var quiet = Stopwatch.StartNew();
			while (all.ElapsedMilliseconds < 10000)
			{
				Thread.Sleep(50);
				var now = Screen();
				if (Pending != null)
					return;
				// The app works on between its requests: a second after the last reply counts as busy too,
				// and so does a poll in which the process kept a core busy for more than a third of the time,
				// or in which the screen could not be read (the app was changing it).
				TimeSpan cpu;
				using (var process = System.Diagnostics.Process.GetCurrentProcess())
					cpu = process.TotalProcessorTime;
				var busy = (cpu - lastCpu).TotalMilliseconds > 20;
				lastCpu = cpu;
				if (now != last || busy || now.StartsWith("!") || Requests.InFlight > 0 || Environment.TickCount64 - Requests.Last < 1000)
				{
					last = now;
					quiet.Restart();
				}
				else if (quiet.ElapsedMilliseconds >= 300)
					return;
			}
		}

		/// <summary>Brings the shown pages up to date and gives the screen's text.</summary>
		public static string Screen()
		{
			try
			{
				Update();
				return Render();
			}
			catch (Exception e)
			{
				return "! the screen could not be read: " + e;
			}
		}

		// ---- the app's dialogs ----

		/// <summary>The question waiting for the person's answer, if any.</summary>
		public static Question Pending { get { lock (questions) return questions.Count > 0 ? questions.Peek().Q : null; } }

		/// <summary>For StandIn.Device.Ask: prints the question and waits for Answer.</summary>
		public static Task<string> Ask(Question q)
		{
			var a = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
			lock (questions)
			{
				questions.Enqueue((q, a));
				if (questions.Count == 1)
					Console.WriteLine(Show(q));
			}
			return a.Task;
		}

		public static string Show(Question q)
		{
			var s = new StringBuilder($"? {q.Kind}: {q.Title}");
			if (!string.IsNullOrEmpty(q.Message))
				s.Append("\n  " + q.Message);
			for (var i = 0; q.Buttons != null && i < q.Buttons.Length; i++)
				if (q.Buttons[i] != null)
					s.Append($"\n  [{i + 1}] {q.Buttons[i]}");
			s.Append(q.Kind == "prompt" || q.Kind == "passcode" ? "\n  (type the text; an empty line cancels)" : "\n  (type a button's number)");
			return s.ToString();
		}

		/// <summary>Answers the pending question: a button's number or text, or for prompt/passcode the text (empty = cancel).</summary>
		public static void Answer(string line)
		{
			(Question Q, TaskCompletionSource<string> A) head;
			lock (questions)
			{
				head = questions.Dequeue();
				if (questions.Count > 0)
					Console.WriteLine(Show(questions.Peek().Q));
			}
			string answer;
			if (head.Q.Kind == "prompt" || head.Q.Kind == "passcode")
				answer = line == "" ? null : line;
			else if (int.TryParse(line, out var n) && head.Q.Buttons != null && n >= 1 && n <= head.Q.Buttons.Length)
				answer = head.Q.Buttons[n - 1];
			else
				answer = line == "" ? null : line;
			head.A.SetResult(answer);
		}

		// ---- the screen ----

		/// <summary>The text the person sees; numbers the actionable elements for Do.</summary>
		public static string Render()
		{
			var chain = Chain();
			sb = new StringBuilder();
			acts = new List<Act>();
			if (chain.Count == 0)
				return "(no page)";
			var modal = chain[0].Navigation.ModalStack.Count > 0 ? " (modal)" : "";
			var titled = chain.Where((p, i) => !(p is NavigationPage) && !(i > 0 && chain[i - 1] is TabbedPage)).LastOrDefault() ?? chain.Last();
			var bar = NavigationPage.GetHasNavigationBar(titled) && !string.IsNullOrEmpty(titled.Title) ? $"== {titled.Title} ==" : "==";
			Line($"{bar}{modal}   [{chain.Last().GetType().Name}]");
			foreach (var tabs in chain.OfType<TabbedPage>())
				Line("tabs (tab N): " + string.Join(" | ", tabs.Children.Select((c, i) => $"{i} {c.Title}{(c == tabs.CurrentPage ? "*" : "")}")));
			var items = chain.SelectMany(p => p.ToolbarItems).ToList();
			if (items.Count > 0)
				Line("toolbar: " + string.Join("  ", items.Select(t => $"{Num(t)} {t.Text}")));
			Line("--");
			if (chain.Last() is ContentPage cp && cp.Content != null)
				Walk(cp.Content, "");
			return sb.ToString();
		}

		static void Line(string s) => sb.AppendLine(s);

		static string Num(object target, object owner = null, int group = 0, int row = 0)
		{
			acts.Add(new Act { Target = target, Owner = owner, Group = group, Row = row });
			return $"[{acts.Count}]";
		}

		static bool Tappable(Element e) => e is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

		static string Off(VisualElement v) => v.IsEnabled ? "" : " (disabled)";

		static void Walk(Element e, string ind)
		{
			if (e is VisualElement ve && !ve.IsVisible && !(e is Picker || e is DatePicker || e is TimePicker))
				return;
			var tap = Tappable(e) ? Num(e) + " " : "";
			switch (e)
			{
				case Button b:
					Line($"{ind}{Num(b)} <{b.Text}>{Off(b)}");
					break;
				case Label l:
					var text = l.Text ?? l.FormattedText?.ToString();
					if (tap != "" || !string.IsNullOrEmpty(text))
						Line(ind + tap + text);
					break;
				case Entry en:
					Line($"{ind}{Num(en)} entry: \"{Mask(en.Text, en.IsPassword)}\"{(string.IsNullOrEmpty(en.Placeholder) ? "" : $" ({en.Placeholder})")}{Off(en)}");
					break;
				case Editor ed:
					Line($"{ind}{Num(ed)} editor: \"{ed.Text}\"{(string.IsNullOrEmpty(ed.Placeholder) ? "" : $" ({ed.Placeholder})")}{Off(ed)}");
					break;
				case Picker p:
					Line($"{ind}{Num(p)} picker {p.Title}: {p.SelectedItem ?? (p.SelectedIndex >= 0 && p.SelectedIndex < p.Items.Count ? p.Items[p.SelectedIndex] : "-")}{(p.IsVisible ? "" : " (hidden)")}");
					Line($"{ind}     (pick N INDEX) " + string.Join(" | ", p.Items.Select((x, i) => $"{i} {x}")));
					break;
				case DatePicker d:
					Line($"{ind}{Num(d)} date: {d.Date:yyyy-MM-dd}{(d.IsVisible ? "" : " (hidden)")}");
					break;
				case TimePicker t:
					Line($"{ind}{Num(t)} time: {t.Time:hh\\:mm}{(t.IsVisible ? "" : " (hidden)")}");
					break;
				case Switch sw:
					Line($"{ind}{Num(sw)} switch: {(sw.IsToggled ? "on" : "off")}");
					break;
				case RadCalendar c:
					Line($"{ind}{Num(c)} calendar {c.DisplayDate:yyyy-MM}, selected {c.SelectedDate?.ToString("yyyy-MM-dd") ?? "-"}  (date N yyyy-MM-dd selects, date N yyyy-MM shows a month)");
					foreach (var a in c.AppointmentsSource ?? Enumerable.Empty<IAppointment>())
						Line($"{ind}     {a.StartDate:yyyy-MM-dd HH:mm}-{a.EndDate:HH:mm} {a.Title}");
					break;
				case TableView tv:
					var si = 0;
					foreach (var section in tv.Root)
					{
						if (!string.IsNullOrEmpty(section.Title))
							Line($"{ind}-- {section.Title} --");
						var ri = 0;
						foreach (var cell in section)
							Cell(cell, ind, tv, si, ri++);
						si++;
					}
					break;
				case ListView lv:
					var templated = ((ITemplatedItemsView<Cell>)lv).TemplatedItems;
					if (templated.Count == 0)
						Line(ind + "(empty list)");
					if (lv.IsGroupingEnabled)
						for (var g = 0; g < templated.Count; g++)
						{
							var group = templated.GetGroup(g);
							Line($"{ind}-- {(group.HeaderContent != null ? CellText(group.HeaderContent).Replace(Environment.NewLine, " ") : group.BindingContext?.ToString())} --");
							for (var i = 0; i < group.Count; i++)
								Cell(group[i], ind + "  ", lv, g, i);
						}
					else
						for (var i = 0; i < templated.Count; i++)
							Cell(templated[i], ind, lv, -1, i);
					break;
				case Image _:
					if (tap != "")
						Line(ind + tap + "(image)");
					break;
				case View tl when tl.GetType().GetProperty("Appointments") != null:
					// The app's day/week timelines: their renderers draw the states the page gives them.
					Line($"{ind}timeline {tl.GetType().GetField("selectedDate")?.GetValue(tl):yyyy-MM-dd}");
					foreach (var a in Prop(tl, "Appointments") as IEnumerable ?? new object[0])
						Line($"{ind}     {Prop(a, "startTime"):yyyy-MM-dd HH:mm}-{Prop(a, "stopTime"):HH:mm} {Prop(a, "code")} {Prop(a, "description")}");
					break;
				default:
					var outer = sb;
					sb = new StringBuilder();
					foreach (var child in ((IElementController)e).LogicalChildren.ToList())
						Walk(child, ind + "    ");
					var lines = sb.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
					sb = outer;
					if (tap != "")
						Line(ind + tap + (lines.Length == 1 ? lines[0].Trim() : "(tap)"));
					if (tap == "" || lines.Length > 1)
						foreach (var l in lines)
							Line(tap != "" ? l : l.Substring(4));
					break;
			}
		}

		static string Mask(string text, bool password) => password ? new string('*', (text ?? "").Length) : text;

		static object Prop(object o, string name) => o.GetType().GetProperty(name)?.GetValue(o);

		// A cell's text; a ViewCell's walked content, its lines joined by newlines.
		static string CellText(Cell c)
		{
			switch (c)
			{
				case EntryCell ec:
					return $"{ec.Label}: \"{Mask(ec.Text, Prop(ec, "IsPassword") as bool? == true)}\"{(string.IsNullOrEmpty(ec.Placeholder) ? "" : $" ({ec.Placeholder})")}";
				case TextCell tc:
					return tc.Text + (string.IsNullOrEmpty(tc.Detail) ? "" : " - " + tc.Detail);
			}
			if (c.GetType().GetProperty("Title") != null)
				return $"{Prop(c, "Title")}{(Prop(c, "Detail") is string d && d != "" ? " - " + d : "")}";
			if (c is ViewCell vc && vc.View != null)
			{
				var outer = sb;
				sb = new StringBuilder();
				Walk(vc.View, "");
				var text = sb.ToString().TrimEnd();
				sb = outer;
				return text;
			}
			return c.GetType().Name;
		}

		static void Cell(Cell c, string ind, object owner, int group, int row)
		{
			var n = Num(c, owner, group, row);
			var lines = CellText(c).Split(Environment.NewLine);
			var off = c.IsEnabled ? "" : " (disabled)";
			if (lines.Length == 1)
				Line($"{ind}{n} {lines[0].Trim()}{off}");
			else
			{
				Line($"{ind}{n} >{off}");
				foreach (var l in lines)
					Line(ind + "    " + l);
			}
		}

		// ---- actions ----

		/// <summary>Carries out one action: tap N, type N TEXT, pick N INDEX, date N yyyy-MM-dd, time N HH:mm, back, tab N.</summary>
		public static void Do(string line)
		{
			var parts = line.Trim().Split(' ', 3);
			var verb = parts[0];
			if (verb == "back")
			{
				Back();
				return;
			}
			if (verb == "tab")
			{
				var tabs = Chain().OfType<TabbedPage>().LastOrDefault() ?? throw new ArgumentException("no tabs here");
				tabs.CurrentPage = tabs.Children[int.Parse(parts[1])];
				return;
			}
			if (parts.Length < 2 || !int.TryParse(parts[1], out var n) || n < 1 || n > acts.Count)
				throw new ArgumentException($"no element numbered {(parts.Length > 1 ? parts[1] : "")}; actions: tap N, type N TEXT, pick N INDEX, date N yyyy-MM-dd, time N HH:mm, back, tab N, quit");
			var act = acts[n - 1];
			var arg = parts.Length > 2 ? parts[2] : "";
			if (act.Target is VisualElement v && !v.IsEnabled || act.Target is Cell cl && !cl.IsEnabled)
				throw new InvalidOperationException("it is disabled");
			switch (verb)
			{
				case "tap":
					Tap(act);
					break;
				case "type":
					switch (act.Target)
					{
						case InputView iv: iv.Text = arg; break;
						case EntryCell ec: ec.Text = arg; break;
						default: throw new ArgumentException("not a text field");
					}
					break;
				case "pick":
					((Picker)act.Target).SelectedIndex = int.Parse(arg);
					break;
				case "date":
					if (act.Target is RadCalendar c)
					{
						if (arg.Length == 7)
							c.DisplayDate = DateTime.ParseExact(arg, "yyyy-MM", CultureInfo.InvariantCulture);
						else
							c.SelectedDate = DateTime.ParseExact(arg, "yyyy-MM-dd", CultureInfo.InvariantCulture);
					}
					else
						((DatePicker)act.Target).Date = DateTime.ParseExact(arg, "yyyy-MM-dd", CultureInfo.InvariantCulture);
					break;
				case "time":
					((TimePicker)act.Target).Time = TimeSpan.ParseExact(arg, "h\\:mm", CultureInfo.InvariantCulture);
					break;
				default:
					throw new ArgumentException($"unknown action {verb}");
			}
		}

		static void Tap(Act act)
		{
			switch (act.Target)
			{
				case Button b:
					b.SendClicked();
					break;
				case ToolbarItem t:
					((IMenuItemController)t).Activate();
					break;
				case Switch sw:
					sw.IsToggled = !sw.IsToggled;
					break;
				case Cell c when act.Owner is TableView tv:
					((ITableViewController)tv).Model.RowSelected(act.Group, act.Row);
					break;
				case Cell c when act.Owner is ListView lv:
					if (act.Group < 0)
						lv.NotifyRowTapped(act.Row, c);
					else
						lv.NotifyRowTapped(act.Group, act.Row, c);
					break;
				case Cell c:
					typeof(Cell).GetMethod("OnTapped", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
					break;
				case View v when Tappable(v):
					foreach (var g in v.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
						g.SendTapped(v);
					break;
				default:
					throw new ArgumentException("nothing to tap there; use type, pick or date");
			}
		}

		// Android's back key: the top page (modal, else MainPage) handles it; a NavigationPage pops.
		static void Back()
		{
			var chain = Chain();
			// Xamarin.Forms' own back handling schedules on the current SynchronizationContext, which Android has.
			SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			try
			{
				if (chain.Count == 0 || chain[0].SendBackButtonPressed())
					return;
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(null);
			}
			if (chain[0].Navigation.ModalStack.Count > 0)
				chain[0].Navigation.PopModalAsync();
			else
				Console.WriteLine("(back on the first page: Android would close the app; type quit)");
		}
	}
}
