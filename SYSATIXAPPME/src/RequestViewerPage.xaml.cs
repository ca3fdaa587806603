/*
 * Builds a request-filter form and, when its button is clicked, fetches the matching requests and
 * opens a list page showing them. The form holds a status picker, a start and end date picker, and
 * a date-type picker, and its layout depends on the platform and on whether the user is
 * domain-authenticated. The click handler checks the date range before fetching. Training users
 * get fixed sample data; other users get data from the ME client service, once the host is
 * confirmed reachable.
 */
using System;
using Xamarin.Forms;
using SYSATIX.APP.ME.Resources;
using System.Collections.Generic;
using Acr.UserDialogs;

namespace SYSATIX.APP.ME
{
	public partial class RequestViewerPage : ContentPage
	{
		CustomStringPickerView pickerRequestStatus;
		CustomStringPickerView pickerDateType;
		CustomDatePickerView pickerStartDate;
		CustomDatePickerView pickerEndDate;
		Switch creationSwitch;
		Switch affectedSwitch;
		/// <summary>
		/// Passed only to CheckerRequestLookup. Off WinPhone it is recomputed from the date-type
		/// picker on every click; on WinPhone it keeps whatever value the switch handlers last set,
		/// and false by default.
		/// </summary>
		Boolean isCreationDateType;
		public RequestViewerPage()
		{
			InitializeComponent();

			Title = AppResources.requestViewerPageTitle;
			// Training users see a prefix on the title so the page is marked as not showing live
			// data.
			if (Session.User.IsTrainingUser)
				Title = AppResources.genericTrainingText + " - " + Title;

			pickerRequestStatus = new CustomStringPickerView ();
			pickerDateType = new CustomStringPickerView ();
			pickerStartDate = new CustomDatePickerView ();
			pickerEndDate = new CustomDatePickerView ();

			pickerRequestStatus.Title = AppResources.requestViewerPageRequestStatusText;
			pickerDateType.Title = AppResources.requestViewerPagepckrDateTypeText;
			pickerStartDate.Title = AppResources.requestViewerPagelblStartText;
			pickerEndDate.Title = AppResources.requestViewerPagelblStopText;

			Button btnRetreiveRequests = new Button ();
			btnRetreiveRequests.Text = AppResources.requestViewerPagelblRetireveRequestsText;
			btnRetreiveRequests.Clicked += btnRetrieveRequests_OnClick;
			TableView tblView = null;
			if (Device.OS != TargetPlatform.WinPhone) 
			{
				// Domain-authenticated users get no date-type picker, because their lookup,
				// GetWFORequestViewerInfo, takes a constant instead of the chosen date type.
				if (Session.User.IsAuthenticatedByDomain)
				{
					tblView = new TableView 
					{
						Intent = TableIntent.Form,
						Root = new TableRoot 
						{
							new TableSection("") 
							{
								new ViewCell { View = pickerRequestStatus}
							},
							new TableSection("") 
							{
								new ViewCell { View = pickerStartDate},
								new ViewCell { View = pickerEndDate},
							},
							new TableSection("")
							{
								new ViewCell{View = btnRetreiveRequests}
							}
						}
					};
				}
				else 
				{
					tblView = new TableView 
					{
						Intent = TableIntent.Form,
						Root = new TableRoot 
						{
							new TableSection("") 
							{
								new ViewCell { View = pickerRequestStatus}
							},
							new TableSection("") 
							{
								new ViewCell { View = pickerDateType}
							},
							new TableSection("") 
							{
								new ViewCell { View = pickerStartDate},
								new ViewCell { View = pickerEndDate},
							},
							new TableSection("")
							{
								new ViewCell{View = btnRetreiveRequests}
							}
						}
					};
				}
				// The date-type picker is filled even when the domain layout leaves it out of the
				// table.
				pickerDateType.InitializePicker (AppConstants.DateType);
				Content = tblView;
			}
			else 
			{
				// Dictionary keys must be unique, so the four blank entries use one to four
				// spaces; reusing a key would make the initializer throw.
				Dictionary<string, string> WPDateType = new Dictionary<string, string> { {" ",""},{"  ",""},{"   ",""},{"    ",""} };
				pickerDateType.InitializePicker (WPDateType);
				// WP
				StackLayout stackLayout = new StackLayout 
				{
					Children = 
					{
						new Label(),
						new StackLayout
						{
							Orientation = StackOrientation.Horizontal,
							Children = 
							{
								pickerRequestStatus,
								pickerDateType
							}
						},
						new Label(),
						new StackLayout
						{
							Orientation = StackOrientation.Horizontal,
							Children = 
							{
								pickerStartDate,
								pickerEndDate
							} 
						},
					}
				};


				// Only the retrieve button sits in a table, which is then added below the stacked
				// pickers.
				tblView = new TableView 
				{
					Intent = TableIntent.Form,
					Root = new TableRoot 
					{

						new TableSection("")
						{
							new ViewCell{View = btnRetreiveRequests}
						}
					}
				};

				stackLayout.Children.Add (tblView);
				Content = stackLayout;
			}
			pickerRequestStatus.InitializePicker (AppConstants.RequestStatus);


			// Defaults to the past week ending now; if now is the 10th at noon, the start is the
			// 3rd at noon.
			pickerStartDate.InitializePicker (DateTime.Now.AddDays (-7));
			pickerEndDate.InitializePicker (DateTime.Now);
		}
	
		/// <summary>
		/// Keeps the two switches opposite each other. Setting the other switch's IsToggled can
		/// raise that switch's Toggled handler in turn.
		/// </summary>
		void creationSwitch_Toggled (object sender, ToggledEventArgs e)
		{
			if (e.Value) {
				affectedSwitch.IsToggled = false;
				isCreationDateType = true;
			} else 
				affectedSwitch.IsToggled = true;
		}

		/// <summary>
		/// Both handlers only ever set the flag to true; only the click handler sets it to false.
		/// </summary>
		void affectedSwitch_Toggled (object sender, ToggledEventArgs e)
		{
			if (e.Value) {
				creationSwitch.IsToggled = false;
			} else {
				creationSwitch.IsToggled = true;
				isCreationDateType = true;
			}
		}
		protected override void OnAppearing ()
		{
			base.OnAppearing ();
		}

		async void btnRetrieveRequests_OnClick (object sender, EventArgs e)
		{
			// Equal dates pass; only a start later than the end is rejected, and then nothing is
			// fetched.
			if (pickerStartDate.SelectedValue > pickerEndDate.SelectedValue) {
				DisplayAlert (AppConstants.InvalidRequestDatesTitle, AppConstants.InvalidRequestDatesMsg, AppConstants.GenericOkButtonTitle);
				return;
			}
			    

			List<SegmentRequest> segmentRequestList = new List<SegmentRequest>();

			// Takes entries 0 and 2 from the training data without any network call.
			if (Session.User.IsTrainingUser) {
				segmentRequestList.Add (TrainingModeData.SegmentRequests [0]);
				segmentRequestList.Add (TrainingModeData.SegmentRequests [2]);
			} else {
				IMEClient meClient = DependencyService.Get<IMEClient> ();
				// If the host is unreachable, an alert is shown, but control still reaches the
				// navigation below with the empty list.
				if (await DependencyService.Get<IUtil>().WFMHostReachable(Session.User)) {

					if (Device.OS != TargetPlatform.WinPhone) {
						// Any selection other than the exact text "Creation Date" counts as the
						// affected-date type.
						if (pickerDateType.SelectedValue == "Creation Date")
							isCreationDateType = true;
						else
							isCreationDateType = false;
					} 

					// The loading dialog is disposed when the using block exits, so it closes
					// after the awaited call returns or throws.
					using(Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
					{
						if (Session.User.IsAuthenticatedByDomain) {
							segmentRequestList = await meClient.GetWFORequestViewerInfo (
								Session.User.DatabaseID, Session.User.userName, Session.User.password, pickerStartDate.SelectedValue, pickerEndDate.SelectedValue, pickerRequestStatus.SelectedValue, true, Session.User.isEncrypted);
						} else {
							// Non-domain users are looked up by EmpSK, and the date-type flag
							// chooses which date the range applies to.
							segmentRequestList = await meClient.CheckerRequestLookup (Session.User.DatabaseID, Session.User.EmpSK, pickerStartDate.SelectedValue, pickerEndDate.SelectedValue, pickerRequestStatus.SelectedValue,isCreationDateType);

						}
					}
				} else 
					DisplayAlert (AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);	
			}
			//return list of requests
		
			Navigation.PushAsync (new RequestsListPage (segmentRequestList));

		}
	
	}
}
