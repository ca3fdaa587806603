/*
 * Checks the agent productivity page for three kinds of sign-in: an e-mail user, a domain user,
 * and training mode, reached by tapping login without signing in. Each test compares the page's
 * table rows and the chart's bound points with days that WorkedDays works out from the test
 * server's Store. The e-mail test also follows the first row to its activity page and on to
 * availability.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;
using Xunit;

namespace SYSATIX.APP.ME.Tests
{
	public class ProductivityTests : AppTest
	{
		[Fact]
		public void EmailUserProductivityLeadsToActivityAndAvailability()
		{
			SignIn("jane@example.com", "secret1");
			var jane = Store.Emps.First(e => e.Email == "jane@example.com");
			var page = OpenProductivity();
			// The rows are taken only once their count matches the expected days. Until then the
			// lambda gives null, so a half-filled table is never compared.
			var rows = WaitFor(() => Rows(page).Count == WorkedDays(jane.EmpSK).Count ? Rows(page) : null, "the period's figures");
			Assert.Equal(WorkedDays(jane.EmpSK).Select(d => d.ToString("MMM dd")), rows.Select(r => r.Text));
			var points = (List<AgentProductivity>)Find<CustomChartView>(page, "chart").BindingContext;
			// Scheduled is checked in seconds: a 510-minute shift gives 30600.
			Assert.All(points, p => Assert.Equal((int)jane.ShiftMinutes * 60, p.Scheduled));
			// The first row's detail is built from the first point, which checks that rows and
			// points are in the same date order.
			Assert.Equal(AppResources.availabilityPagelblCompliancePctText + " " + points[0].CompliancePct + "%, " + AppResources.agentProductivitySecondaryAxisText + " " + points[0].SignedIn / 60, rows[0].Detail);

			// Choosing the first day opens its activity; the toolbar leads on to its availability.
			((ITableViewController)Table(page)).Model.RowSelected(0, 0);
			var activity = WaitForPage<ActivityPage>();
			Assert.Equal(points[0].NCH.ToString(), Find<CustomTextCellView>(activity, "NCHText").Detail);
			Assert.Equal(points[0].AHT.ToString(), Find<CustomTextCellView>(activity, "AHTText").Detail);
			var toAvailability = activity.ToolbarItems.Single();
			Assert.Equal(AppResources.availabilityPageTitle + " >", toAvailability.Text);
			((IMenuItemController)toAvailability).Activate();
			var availability = WaitForPage<AvailabilityPage>();
			Assert.Equal(AppResources.availabilityPageTitle, availability.Title);
			// The shift length is shown as a TimeSpan string, so 510 minutes reads 08:30:00.
			Assert.Equal(TimeSpan.FromMinutes(jane.ShiftMinutes).ToString(), Find<CustomTextCellView>(availability, "scheduledHrs").Detail);
			Assert.Equal(points[0].CompliancePct + "%", Find<CustomTextCellView>(availability, "CompliancePct").Detail);
		}

		[Fact]
		public void DomainUserProductivityComesFromWFO()
		{
			SignInBob();
			var bob = Store.Emps.First(e => e.username == "bsmith");
			var page = OpenProductivity();
			var rows = WaitFor(() => Rows(page).Count == WorkedDays(bob.EmpSK).Count ? Rows(page) : null, "the period's figures");
			Assert.Equal(WorkedDays(bob.EmpSK).Select(d => d.ToString("MMM dd")), rows.Select(r => r.Text));
			var points = (List<AgentProductivity>)Find<CustomChartView>(page, "chart").BindingContext;
			Assert.All(points, p => Assert.Equal((int)bob.ShiftMinutes * 60, p.Scheduled));
		}

		[Fact]
		public void TrainingProductivityShowsTheSampleWeek()
		{
			StartApp();
			Find<Button>(WaitForPage<LoginPage>(), "btnLogin").SendClicked();
			var page = OpenProductivity();
			Assert.Equal(AppResources.genericTrainingText + " - " + AppResources.agentProductivityPageTitle, page.Title);
			var rows = Rows(page);
			// Range(-6, 7) yields -6 through 0, the seven days ending today.
			Assert.Equal(Enumerable.Range(-6, 7).Select(i => DateTime.Today.AddDays(i).ToString("MMM dd")), rows.Select(r => r.Text));
			Assert.Equal(7, ((List<AgentProductivity>)Find<CustomChartView>(page, "chart").BindingContext).Select(p => p.nominalDate).Distinct().Count());
		}

		static AgentProductivityPage OpenProductivity()
		{
			Tap(Find<View>(WaitForPage<WFMPage>(), "btnAgentProductivity"));
			return WaitForPage<AgentProductivityPage>();
		}

		/// <summary>
		/// Expects the page content to be a StackLayout holding exactly one TableView; Single
		/// throws otherwise.
		/// </summary>
		static TableView Table(Page page) => ((StackLayout)((ContentPage)page).Content).Children.OfType<TableView>().Single();

		static List<TextCell> Rows(Page page) => Table(page).Root[0].Cast<TextCell>().ToList();

		// The days with a shift in the week ending today, as the server keeps them.
		static List<DateTime> WorkedDays(decimal emp)
		{
			// Codes from every category count as leave and are excluded, as are detail segments
			// and segments with no start time. The window is the seven days ending today: if today
			// is the 10th, it keeps the 4th to the 10th. Several segments on one day count once.
			var leave = Store.Categories.SelectMany(c => c.codes).ToList();
			return Store.Segments.Where(s => s.Emp == emp && !s.Detail && s.Start != null && !leave.Contains(s.Code) && s.Date > DateTime.Today.AddDays(-7) && s.Date <= DateTime.Today)
				.Select(s => s.Date).Distinct().OrderBy(d => d).ToList();
		}
	}
}
