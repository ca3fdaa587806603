using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Acr.UserDialogs;

using SYSATIX.APP.ME.Resources;

namespace SYSATIX.APP.ME
{
	public partial class AgentProductivityPage : ContentPage
	{
		/// <summary>
		/// The period shown: the week ending today.
		/// </summary>
		const int PeriodDays = 7;

		private IMEClient meClient;

		private IUtil util;

		/// <summary>
		/// One point per nominal date, keyed by the date as the chart labels it.
		/// </summary>
		Dictionary<string, AgentProductivity> apStatistics = new Dictionary<string, AgentProductivity>();

		public AgentProductivityPage ()
		{
			InitializeComponent ();

			Title = AppResources.agentProductivityPageTitle;

			if (Session.User.IsTrainingUser)
			{
				Title = AppResources.genericTrainingText + " - " + Title;
			}

			meClient = DependencyService.Get<IMEClient>();
			util = DependencyService.Get<IUtil>();

			// Choosing a point on the chart opens that day's activity.
			chart.SelectionChanged += (object sender, AgentProductivity ap) => ShowActivity(ap);

			BindStatistics(DateTime.Today.AddDays(1 - PeriodDays), DateTime.Today);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			NavigationPage.SetBackButtonTitle(this, AppResources.genericBackText);
		}

		/// <summary>
		/// Fetches the statistics of the period from WFM (or the training data) and shows one row
		/// per day, giving the compliance and the signed-in minutes.
		/// </summary>
		private async void BindStatistics(DateTime fromNomDate, DateTime toNomDate)
		{
			var datePattern = util.getDatePattern(util.getlanguageCultureInfo, "MMM", false);

			if (Session.User.IsTrainingUser)
			{
				for (var date = fromNomDate; date <= toNomDate; date = date.AddDays(1))
				{
					var ap = TrainingModeData.AgentProductivity;
					ap.nominalDate = date;
					apStatistics.Add(date.ToString(datePattern, util.getlanguageCultureInfo), ap);
				}
			}
			else
			{
				Boolean isHostRechable = await util.WFMHostReachable(Session.User);
				if (isHostRechable)
				{
					using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
					{
						if (Session.User.IsAuthenticatedByDomain)
						{
							apStatistics = await meClient.PostWFOAPStatistics(
								Session.User.DatabaseID,
								Session.User.userName,
								Session.User.password,
								fromNomDate,
								toNomDate,
								datePattern,
								util.getlanguageCultureInfo,
								Session.User.isEncrypted);
						}
						else
						{
							apStatistics = await meClient.APStatistic(
								Session.User.DatabaseID,
								Session.User.EmpSK,
								fromNomDate,
								toNomDate,
								datePattern,
								util.getlanguageCultureInfo);
						}
					}
				}
				else
				{
					// WFM is not reachable!
					await UserDialogs.Instance.AlertAsync(
						AppConstants.HostNotReachableMsg,
						AppConstants.ServerOfflineMsg,
						AppConstants.GenericOkButtonTitle);
				}
			}

			var points = apStatistics.OrderBy(x => x.Value.nominalDate).ToList();

			// The chart draws the points from its binding context.
			chart.BindingContext = points.Select(x => x.Value).ToList();

			tblSectionPeriod.Clear();
			foreach (var point in points)
			{
				var ap = point.Value;
				var cell = new TextCell
				{
					Text = point.Key,
					Detail = AppResources.availabilityPagelblCompliancePctText + " " + ap.CompliancePct + "%, "
						+ AppResources.agentProductivitySecondaryAxisText + " " + (ap.SignedIn / 60)
				};
				cell.Tapped += (sender, e) => chart.InvokeDateChangedEvent(chart, ap);
				tblSectionPeriod.Add(cell);
			}
		}

		private async void ShowActivity(AgentProductivity ap)
		{
			await Navigation.PushAsync(new ActivityPage(ap));
		}
	}
}
