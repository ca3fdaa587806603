/*
 * Shows an agent's contact and work figures from the AgentProductivity passed to the constructor,
 * with each row's title taken from AppResources and each value displayed through its default
 * ToString. The constructor also adds a toolbar item that pushes an AvailabilityPage built from
 * the same object. For training users the page title is prefixed with the training text.
 */
using System;

using Xamarin.Forms;

using SYSATIX.APP.ME.Resources;

namespace SYSATIX.APP.ME
{
	public partial class ActivityPage : ContentPage
	{
		public ActivityPage (AgentProductivity agentProductivity)
		{
			InitializeComponent ();

			// The lambda captures agentProductivity, so the pushed page shows the same figures.
			// Each tap pushes a new AvailabilityPage.
			ToolbarItems.Add (new ToolbarItem(AppResources.availabilityPageTitle + " >", "", async () => { await Navigation.PushAsync(new AvailabilityPage(agentProductivity)); }));

			Title = AppResources.activityPageTitle;

			// Session.User is read while the page is built, so a session user must already be set.
			if (Session.User.IsTrainingUser)
			{
				Title = AppResources.genericTrainingText + " - " + Title;
			}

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
			
			// Values are shown without unit or number formatting.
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

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Sets the back-button text shown on pages pushed on top of this one, such as the
			// AvailabilityPage.
			NavigationPage.SetBackButtonTitle(this, AppResources.genericBackText);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
		}
	}
}
