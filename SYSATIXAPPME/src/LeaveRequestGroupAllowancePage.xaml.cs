/*
 * Fills a page of table cells from one PersonalAccountBalance: the section title comes from
 * description, the balance row from code and BalanceString, and the last-updated row from
 * lastUpdateDate.
 */
using System;

using Xamarin.Forms;

using SYSATIX.APP.ME.Resources;

namespace SYSATIX.APP.ME
{
	public partial class LeaveRequestGroupAllowancePage : ContentPage
	{
		/// <summary>
		/// Shows one group allowance's balance and when it was last updated.
		/// </summary>
		public LeaveRequestGroupAllowancePage (PersonalAccountBalance groupAllowance)
		{
			InitializeComponent ();

			Title = AppResources.segmentViewerPageGroupAccountText;

			// The base title is set first, so training users see the training text, a dash, then
			// that title.
			if (Session.User.IsTrainingUser)
			{
				Title = AppResources.genericTrainingText + " - " + Title;
			}

			lastUpdatedText.Title = AppResources.genericLastUpdatedText;

			tblSectionGroupAllowance.Title = groupAllowance.description;
			balanceText.Title = groupAllowance.code;
			balanceText.Detail = groupAllowance.BalanceString;
			lastUpdatedText.Detail = groupAllowance.lastUpdateDate;
		}
	}
}
