/*
 * Shows an agent's availability and activity figures from one AgentProductivity as two stacked
 * sections, only one of them visible at a time. The constructor fills both sections. OnAppearing
 * calls Availability, which shows the availability section. Availability and Activity each show
 * their own section, set the title, and replace the single toolbar item with one that switches to
 * the other section in place, without navigating. Time values are read as seconds and displayed as
 * TimeSpan strings, and the early/late rows are coloured by their sign.
 */
using System;

using Xamarin.Forms;

using SYSATIX.APP.ME.Resources;

namespace SYSATIX.APP.ME
{
	public partial class AvailabilityPage : ContentPage
	{
		public AvailabilityPage (AgentProductivity agentProductivity)
		{
			InitializeComponent ();

			// A negative value gets a red down arrow, and zero or a positive value gets a green up
			// arrow.
			if (agentProductivity.EarlyLateStart < 0)
			{
				earlyLateStart.ImageSource = "Red_Arrow_Down.png";
				earlyLateStart.DetailColor = Color.Red;
			}
			else
			{
				earlyLateStart.ImageSource = "Green_Arrow_Up.png";
				earlyLateStart.DetailColor = Color.Green;
			}
			// The value is treated as seconds. For example, -90 becomes "-00:01:30", 3700 becomes
			// "01:01:40", and 90000 becomes "1.01:00:00" once it passes a day.
			earlyLateStart.Detail = (new TimeSpan(0, 0, agentProductivity.EarlyLateStart)).ToString();

			if (agentProductivity.EarlyLateStop < 0)
			{
				earlyLateStop.ImageSource = "Red_Arrow_Down.png";
				earlyLateStop.DetailColor = Color.Red;
			}
			else
			{
				earlyLateStop.ImageSource = "Green_Arrow_Up.png";
				earlyLateStop.DetailColor = Color.Green;
			}
			earlyLateStop.Detail = (new TimeSpan(0, 0, agentProductivity.EarlyLateStop)).ToString();

			scheduledHrs.Detail = (new TimeSpan(0, 0, agentProductivity.Scheduled)).ToString();

			signedInTime.Detail = (new TimeSpan(0, 0, agentProductivity.SignedIn)).ToString();
			// Percentages are appended as text with no rounding here.
			signedInPct.Detail = agentProductivity.SignedInPct.ToString() + "%";

			pluggedInPct.Detail = agentProductivity.PluggedInPercent.ToString() + "%";

			complianceTime.Detail = (new TimeSpan(0, 0, agentProductivity.Compliance)).ToString();
			CompliancePct.Detail = agentProductivity.CompliancePct.ToString() + "%";

			idleTime.Detail = (new TimeSpan(0, 0, agentProductivity.UnavailableTime)).ToString();

			tblSectionEarlyLate.Title = AppResources.availabilityPagetblSectionEarlyLate;
			earlyLateStart.Title = AppResources.availabilityPageStartText;
			earlyLateStop.Title = AppResources.availabilityPageStopText;
			scheduledHrs.Title = AppResources.availabilityPagelblScheduledTimeText;
			tblSectionScheduled.Title = AppResources.availabilityPagetblSectionScheduledText;
			tblSectionSignedIn.Title = AppResources.availabilityPagetblSectionSignedInText;
			signedInTime.Title = AppResources.availabilityPagelblSignedInTimeText;
			signedInPct.Title = AppResources.availabilityPagelblSignedInPctText;
			pluggedInPct.Title = AppResources.availabilityPagelblPluggedinPctText;
			tblSectionCompliance.Title = AppResources.availabilityPagetblSectionComplianceText;
			complianceTime.Title = AppResources.availabilityPagelblComplianceTimeText;
			CompliancePct.Title = AppResources.availabilityPagelblCompliancePctText;
			tblSectionIdle.Title = AppResources.availabilityPagetblSectionIdle;
			idleTime.Title = AppResources.availabilityPagelblIdleTimeText;

			// The activity section is filled now but stays hidden until Activity runs.
			tblSectionAgentContact.Title = AppResources.activityPagetblSectionAgentContact;
			tblSectionAgentWork.Title = AppResources.activityPagetblSectionAgentWork;
			tblSectionCustomerContact.Title = AppResources.activityPagetblSectionCustomerContact;
			tblSectionCustomerWork.Title = AppResources.activityPagetblSectionCustomerWork;

			NCHText.Title = AppResources.activityPageNCH;
			NCHPerHourText.Title = AppResources.activityPageNCHHour;
			ATTText.Title = AppResources.activityPageATT;
			ACWTText.Title = AppResources.activityPageACWT;
			AHTText.Title = AppResources.activityPageAHT;

			NOCText.Title = AppResources.activityPageNOC;
			NOCPerHourText.Title = AppResources.activityPageNOCHour;
			AOTText.Title = AppResources.activityPageAOT;
			AOWTText.Title = AppResources.activityPageAOWT;
			AOHTText.Title = AppResources.activityPageAOHT;

			NCHText.Detail = agentProductivity.NCH.ToString();
			NCHPerHourText.Detail = agentProductivity.NCHPerHour.ToString();
			ATTText.Detail = agentProductivity.ATT.ToString();
			ACWTText.Detail = agentProductivity.ACWT.ToString();
			AHTText.Detail = agentProductivity.AHT.ToString();

			NOCText.Detail = agentProductivity.NOC.ToString();
			NOCPerHourText.Detail = agentProductivity.NOCPerHour.ToString();
			AOTText.Detail = agentProductivity.AOT.ToString();
			AOWTText.Detail = agentProductivity.AOWT.ToString();
			AOHTText.Detail = agentProductivity.AOHT.ToString();
		}

		/// <summary>
		/// Title is set here rather than in the constructor, so the page has its title only once it
		/// appears.
		/// </summary>
		void Availability()
		{
			stackAvailability.IsVisible = true;
			stackActivity.IsVisible = false;

			Title = AppResources.availabilityPageTitle;

			if (Session.User.IsTrainingUser)
			{
				Title = AppResources.genericTrainingText + " - " + Title;
			}

			// Removes the previous toggle so that only one switch item stays on the toolbar.
			// Without this, every switch would add another item.
			if (ToolbarItems.Count > 0)
			{
				ToolbarItems.RemoveAt(0);
			}

			// The lambda switches sections on this page instead of pushing a new page.
			ToolbarItems.Add(new ToolbarItem(AppResources.availabilityPageActivityText + " >", "", () =>
			{
				Activity();
			}));
		}

		void Activity()
		{
			stackAvailability.IsVisible = false;
			stackActivity.IsVisible = true;

			Title = AppResources.activityPageTitle;

			if (Session.User.IsTrainingUser)
			{
				Title = AppResources.genericTrainingText + " - " + Title;
			}

			if (ToolbarItems.Count > 0)
			{
				ToolbarItems.RemoveAt(0);
			}

			ToolbarItems.Add(new ToolbarItem(AppResources.availabilityPageTitle + " >", "", () =>
			{
				Availability();
			}));
		}

		/// <summary>
		/// Runs on every appearance, including a return from a pushed page, so the page always
		/// resets to the availability section.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();

			Availability();
		}
	}
}
