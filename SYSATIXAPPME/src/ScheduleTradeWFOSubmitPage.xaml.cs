/*
 * Builds and runs a form for requesting a schedule trade with a coworker. The caller passes a date
 * and a trade type code, and the constructor lays out pickers for trade type, coworker, one or two
 * dates and a memo, then starts getEmployees and getTradeTypes to fill them. On iOS the whole form
 * is one TableView; on other platforms it is a StackLayout, with the submit button alone in a
 * small TableView. getEmployees loads the coworker lookup into empTradeList and the coworker
 * picker, while getTradeTypes gives the trade type picker one entry and seeds the date pickers. On
 * submit, the chosen coworker and the signed-in user are read back from empTradeList and sent with
 * the dates and memo to meClient.PostWFOCreateTrade; the result is shown and the page is popped.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Acr.UserDialogs;

using SYSATIX.APP.ME;
using SYSATIX.APP.ME.Resources;

namespace SYSATIX.APP.ME
{	
	public partial class ScheduleTradeWFOSubmitPage : ContentPage
	{
		/// <summary>
		/// Both services are resolved from DependencyService in the constructor and used by
		/// getEmployees and the submit handler.
		/// </summary>
		IMEClient meClient;
		IUtil util;

        CustomStringPickerView pickerTradeType;
        CustomStringPickerView pickerEmployee;
        CustomDatePickerView pickerFirstDate;
        CustomDatePickerView pickerSecondDate;
        /// <summary>
        /// Starting value for every date picker. getTradeTypes and pickerTradeType_LayoutChanged
        /// both reset the pickers to it.
        /// </summary>
        DateTime SelectedDate;
        /// <summary>
        /// Trade type code passed by the caller. It decides whether a second date picker is laid
        /// out and which single entry getTradeTypes offers.
        /// </summary>
        String SelectedType;
        TableView tableView;
        Editor txtMemo;
        
        /// <summary>
        /// Every employee returned by the lookup, the signed-in user included, keyed by employee
        /// key. It is replaced wholesale in getEmployees and read back on submit to build the two
        /// employees sent to the server.
        /// </summary>
        Dictionary<decimal, WFOEmployee> empTradeList = new Dictionary<decimal, WFOEmployee> { };
        /// <summary>
        /// Maps the picker's display text to an employee key string. Add throws on a repeated key,
        /// so every display text must be distinct, and getEmployees can fill it only once.
        /// </summary>
        Dictionary<String, String> employeeLookupList = new Dictionary<String, String> { };
        /// <summary>
        /// Maps display text to trade type code. getTradeTypes adds at most one entry.
        /// </summary>
        Dictionary<String, String> tradeTypes = new Dictionary<String, String> { };

        public ScheduleTradeWFOSubmitPage(DateTime selectedDate, String selectedType)
        {
            InitializeComponent();

            Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageTitle;

            meClient = DependencyService.Get<IMEClient>();
            util = DependencyService.Get<IUtil>();
            
            this.SelectedDate = selectedDate;
            this.SelectedType = selectedType;

            pickerEmployee = new CustomStringPickerView();
            pickerTradeType = new CustomStringPickerView();
            pickerFirstDate = new CustomDatePickerView();
            pickerSecondDate = new CustomDatePickerView();

            txtMemo = new Editor();

            pickerEmployee.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageTradeWithText;
            pickerTradeType.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageTradeTypeText;
            
            txtMemo.Keyboard = Keyboard.Text;
            txtMemo.HeightRequest = 50;

            Button btnSubmit = new Button { Text = SYSATIX.APP.ME.Resources.AppResources.genericSubmitText  };
            btnSubmit.Clicked += btnSubmit_OnClick;

            // The two layouts differ in structure. pickerTradeType_LayoutChanged indexes
            // tableView.Root[2] only on iOS, where section 2 is the date section.
            if (Device.OS == TargetPlatform.iOS)
            {
                switch (SelectedType)
                {
                    // Only the two-date trade types get a second date cell. In this case, section
                    // 2 holds pickerFirstDate at index 0 and pickerSecondDate at index 1.
                    case "TradeTwoDays":
                    case "TradeRangeofDays":
                        tableView = new TableView
                        {
                            Intent = TableIntent.Form,
                            HasUnevenRows = true,

                            Root = new TableRoot
                            {
                                new TableSection("")
                                    {
                                        new ViewCell { View = pickerTradeType },
                                    },
                                new TableSection("")
                                    {
                                        new ViewCell { View = pickerEmployee }
                                    }
                                ,
                                new TableSection("")
                                    {
                                        new ViewCell { View = pickerFirstDate },
                                        new ViewCell { View = pickerSecondDate }
                                    },
                                new TableSection(SYSATIX.APP.ME.Resources.AppResources.scheduleTradePageMemoText)
                                    {
                                        new ViewCell { View = txtMemo }
                                    }
                                ,
                                new TableSection("")
                                    {
                                        new ViewCell { View = btnSubmit }
                                    }
                            }
                        };
                        break;
                    // GiveOneDay, TakeOneDay, TradeOneDay and any other code get one date cell, so
                    // section 2 has a single row here.
                    default:
                        tableView = new TableView
                        {
                            Intent = TableIntent.Form,
                            HasUnevenRows = true,

                            Root = new TableRoot
                            {
                                new TableSection("")
                                    {
                                        new ViewCell { View = pickerTradeType },
                                    },
                                new TableSection("")
                                    {
                                        new ViewCell { View = pickerEmployee }
                                    }
                                ,
                                new TableSection("")
                                    {
                                        new ViewCell { View = pickerFirstDate }
                                    },
                                new TableSection(SYSATIX.APP.ME.Resources.AppResources.scheduleTradePageMemoText)
                                    {
                                        new ViewCell { View = txtMemo }
                                    }
                                ,
                                new TableSection("")
                                    {
                                        new ViewCell { View = btnSubmit }
                                    }
                            }
                        };
                        break;
                }

                Content = tableView;
            }
            else
            {
                // Outside iOS the pickers are stacked directly. The coworker picker comes before
                // the trade type picker, the reverse of the iOS order.
                StackLayout layoutTradingForm = new StackLayout();
                StackLayout layoutEmployeeRow = new StackLayout();
                StackLayout layoutDateRow = new StackLayout();

                // The empty labels act only as vertical spacers between the groups.
                layoutTradingForm.Children.Add(new Label());

                layoutEmployeeRow.Children.Add(pickerEmployee);
                layoutEmployeeRow.Children.Add(pickerTradeType);
                layoutTradingForm.Children.Add(layoutEmployeeRow);

                layoutTradingForm.Children.Add(new Label());

                switch (SelectedType)
                {
                    case "TradeTwoDays":
                    case "TradeRangeofDays":
                        layoutDateRow.Orientation = StackOrientation.Vertical;
                        layoutDateRow.Children.Add(pickerFirstDate);
                        layoutDateRow.Children.Add(pickerSecondDate);
                        break;
                    default:
                        layoutDateRow.Orientation = StackOrientation.Vertical;
                        layoutDateRow.Children.Add(pickerFirstDate);
                        break;
                }

                // The memo caption is a small accent label indented 10 units, standing in for the
                // TableSection header used on iOS.
                layoutDateRow.Children.Add( 
                    new StackLayout { 
                        Children = { new Label { Text = SYSATIX.APP.ME.Resources.AppResources.scheduleTradePageMemoText, FontSize = 10, TextColor = Color.Accent } }
                        , Padding  = new Thickness(10, 0, 0, 0)
                    }
                );
                layoutDateRow.Children.Add(txtMemo);
                layoutTradingForm.Children.Add(layoutDateRow);

                // Only the submit button sits in this table, so its Root has a single section.
                // Root[2] does not exist here.
                tableView = new TableView
                {
                    Intent = TableIntent.Form,
                    HasUnevenRows = true,

                    Root = new TableRoot
                    {
                        new TableSection("")
                            {
                                new ViewCell { View = btnSubmit }
                            }
                    }
                };

                layoutTradingForm.Children.Add(tableView);

                Content = layoutTradingForm;
            }

            // Both methods are async void and are not awaited, so the constructor returns before
            // the lists load. Each one fills its pickers whenever it finishes.
            getEmployees();
            getTradeTypes();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        async void btnSubmit_OnClick(object sender, EventArgs e)  {
            
            // "DefaultValue" is the placeholder that getEmployees puts at index 0. It means no
            // coworker has been chosen yet, as do no value (the list has not loaded) and a blank
            // padding entry.
            if (string.IsNullOrEmpty(pickerEmployee.SelectedValue) || pickerEmployee.SelectedValue == "DefaultValue")  {
                await DisplayAlert(AppConstants.TradeRequestInvalidAgentTitle, AppConstants.TradeRequestInvalidAgentMsg, AppConstants.GenericOkButtonTitle);
                return;
            }

            // A declined confirmation leaves the page open with nothing sent.
            var _confirmCreate = await DisplayAlert(SYSATIX.APP.ME.Resources.AppResources.scheduleTradePageTitle, SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageConfirmCreatePrompt, SYSATIX.APP.ME.Resources.AppResources.genericYesText, SYSATIX.APP.ME.Resources.AppResources.genericNoText);
            if (_confirmCreate){
                bool isSuccess = false;
                WFOCreateTradeResoponse _wfoTradeResponse = new WFOCreateTradeResoponse();
                // The loading dialog is disposed at the end of the block, so it is gone before any
                // result alert appears.
                using (var dlg = UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {
                    WFOEmployee _sourceEmp = new WFOEmployee();
                    // The picker value is the employee key as a string, for example "1042", which
                    // Convert.ToDecimal turns into 1042m to match empTradeList's keys.
                    empTradeList.TryGetValue(Convert.ToDecimal(pickerEmployee.SelectedValue), out _sourceEmp);

                    WFOEmployee _targetEmp = new WFOEmployee();
                    // The signed-in user's own entry is looked up by EmpSK. getEmployees keeps it
                    // in empTradeList even though it leaves it out of the picker.
                    empTradeList.TryGetValue(Session.User.EmpSK, out _targetEmp);

                    // DisplayText uses the same "Last, First" form as the picker labels.
                    _sourceEmp.DisplayText = _sourceEmp.LastName + ", " + _sourceEmp.FirstName;
                    _targetEmp.DisplayText = _targetEmp.LastName + ", " + _targetEmp.FirstName;

                    // The trade type picker holds only the entry getTradeTypes added, so this
                    // value matches the type code the page was opened with.
                    switch (pickerTradeType.SelectedValue)
                    {
                        case "TradeTwoDays":
                            _wfoTradeResponse = await meClient.PostWFOCreateTrade(Session.User.DatabaseID, Session.User.userName, Session.User.password
                                 , _sourceEmp, _targetEmp, pickerFirstDate.SelectedValue, pickerSecondDate.SelectedValue, pickerTradeType.SelectedValue
                                 , txtMemo.Text, Session.User.isEncrypted);

                            isSuccess = _wfoTradeResponse.Status;
                            break;
                        case "TradeRangeofDays":
                            // Equal start and end dates pass, and a later start date is refused.
                            // Returning here still disposes the loading dialog and keeps the page
                            // open so the dates can be changed. TradeTwoDays has no ordering
                            // check.
                            if (pickerFirstDate.SelectedValue > pickerSecondDate.SelectedValue)
                            {
                                await DisplayAlert(AppConstants.InvalidRequestDatesTitle, AppConstants.InvalidRequestDatesMsg, AppConstants.GenericOkButtonTitle);
                                return;
                            }
                            _wfoTradeResponse = await meClient.PostWFOCreateTrade(Session.User.DatabaseID, Session.User.userName, Session.User.password
                                                            , _sourceEmp, _targetEmp, pickerFirstDate.SelectedValue, pickerSecondDate.SelectedValue, pickerTradeType.SelectedValue
                                                            , txtMemo.Text, Session.User.isEncrypted);

                            isSuccess = _wfoTradeResponse.Status;
                            break;
                        default:
                            // Single-day types send pickerFirstDate as both the first and the
                            // second date.
                            _wfoTradeResponse = await meClient.PostWFOCreateTrade(Session.User.DatabaseID, Session.User.userName, Session.User.password
                                                            , _sourceEmp, _targetEmp, pickerFirstDate.SelectedValue, pickerFirstDate.SelectedValue, pickerTradeType.SelectedValue
                                                            , txtMemo.Text, Session.User.isEncrypted);

                            isSuccess = _wfoTradeResponse.Status;
                            break;
                    }
                        
                }
                if (isSuccess)
                {
                    await DisplayAlert(AppConstants.TradeRequestTitle, AppConstants.GenericSubmittedMsg, AppConstants.GenericOkButtonTitle);
                }
                else
                {
                    // A server message, when present, is shown in place of the generic processing
                    // error.
                    if (!string.IsNullOrEmpty(_wfoTradeResponse.Message))
                    {
                        await DisplayAlert(AppConstants.TradeRequestTitle, _wfoTradeResponse.Message, AppConstants.GenericOkButtonTitle);
                    }
                    else
                    {
                        await DisplayAlert(AppConstants.TradeRequestTitle, AppConstants.TradeRequestProcessingError, AppConstants.GenericOkButtonTitle);
                    }
                }

                // The page is popped whether the request succeeded or not. On Windows it goes back
                // one page; elsewhere it returns to the root with animation.
                if (Device.OS == TargetPlatform.Windows){ 
                    await Navigation.PopAsync();
                }else{
                    await Navigation.PopToRootAsync(true);
                }
            }   
        }

        public async void getEmployees()
        {
            // If the host is unreachable, the coworker picker is never initialized and an alert is
            // shown instead.
            var isReachable = await util.WFMHostReachable(Session.User);
            if (isReachable){
                using (var dlg = UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {
                    // The placeholder is added first so it comes before any employee, and the
                    // submit handler rejects its "DefaultValue".
                    employeeLookupList.Add(SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageSelectEmployeeText, "DefaultValue");
                    // The returned dictionary replaces the field, so the submit lookups see
                    // exactly what this call returned.
                    empTradeList = await meClient.GetWFOTradeEmployeeLookup(Session.User.DatabaseID, Session.User.userName, Session.User.password, Session.User.isEncrypted);

                    foreach (WFOEmployee emp in empTradeList.Values){
                        // The signed-in user is left out of the choices, since a user cannot trade
                        // with themselves.
                        if (Convert.ToDecimal(emp.Key) != Session.User.EmpSK){
                            employeeLookupList.Add(emp.LastName + ", " + emp.FirstName, emp.Key);
                        }
                    }                    

                    // The count includes the signed-in user. With 3 employees, i runs 3, 4, 5 and
                    // adds keys of two, three and four spaces. The growing string keeps each key
                    // distinct for Dictionary.Add, and their empty values are refused on submit.
                    if (Device.OS == TargetPlatform.Windows && empTradeList.Values.Count < 6){
                        string spaceString = " ";
                        for (int i = empTradeList.Values.Count; i < 6; i++ ){
                            spaceString += " ";
                            employeeLookupList.Add(spaceString, "");
                        }                        
                    }
                    pickerEmployee.InitializePicker(employeeLookupList, 0);
                }
            }else{
                UserDialogs.Instance.Alert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
            }
        }

        /// <summary>
        /// The method does no awaiting; each case runs to completion before it returns.
        /// </summary>
        public async void getTradeTypes()
        {
            // An unknown code adds nothing, leaving the trade type and date pickers uninitialized.
            switch (SelectedType)
            {
                // The three single-day cases differ only in their label and code, and each seeds
                // just pickerFirstDate.
                case "GiveOneDay":
                    tradeTypes.Add(SYSATIX.APP.ME.Resources.AppResources.scheduleTradeWFOPageGiveOneDayText, "GiveOneDay");
                    pickerTradeType.InitializePicker(tradeTypes, 0);
                    pickerFirstDate.InitializePicker(SelectedDate);
                    pickerFirstDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageAffectedDateText;

                    break;
                case "TakeOneDay":
                    tradeTypes.Add(SYSATIX.APP.ME.Resources.AppResources.scheduleTradeWFOPageTakeOneDayText, "TakeOneDay");
                    pickerTradeType.InitializePicker(tradeTypes, 0);
                    pickerFirstDate.InitializePicker(SelectedDate);
                    pickerFirstDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageAffectedDateText;

                    break;
                case "TradeOneDay":
                    tradeTypes.Add(SYSATIX.APP.ME.Resources.AppResources.scheduleTradeWFOPageExchangeOneDayText, "TradeOneDay");
                    pickerTradeType.InitializePicker(tradeTypes, 0);
                    pickerFirstDate.InitializePicker(SelectedDate);
                    pickerFirstDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageAffectedDateText;
                    break;
                // The two-date cases set titles on both date pickers and seed both with
                // SelectedDate, so a new form starts with equal dates, which passes the range
                // check.
                case "TradeTwoDays":
                    tradeTypes.Add(SYSATIX.APP.ME.Resources.AppResources.scheduleTradeWFOPageExchangeTwoDayText, "TradeTwoDays");
                    pickerFirstDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageFirstAffectedDateText;
                    pickerSecondDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageSecondAffectedDateText;
                    pickerTradeType.InitializePicker(tradeTypes, 0);
                    pickerFirstDate.InitializePicker(SelectedDate);
                    pickerSecondDate.InitializePicker(SelectedDate);
                    break;
                case "TradeRangeofDays":
                    tradeTypes.Add(SYSATIX.APP.ME.Resources.AppResources.scheduleTradeWFOPageExchangeRangeText, "TradeRangeofDays");
                    pickerFirstDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageAffectedStartDateText;
                    pickerSecondDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageAffectedEndDateText;
                    pickerTradeType.InitializePicker(tradeTypes, 0);
                    pickerFirstDate.InitializePicker(SelectedDate);
                    pickerSecondDate.InitializePicker(SelectedDate);
                    break;
            }


        }

        /// <summary>
        /// Syncs the date pickers to the selected trade type code. The iOS paths address the date
        /// cells by table position, and the other paths toggle picker visibility.
        /// </summary>
        public void pickerTradeType_LayoutChanged(Object sender, EventArgs e){
            switch (((CustomStringPickerView)sender).SelectedValue){
                case "TradeTwoDays":
                    if (Device.OS == TargetPlatform.iOS)  {
                        // Root[2] is the date section of the iOS table, and [0] and [1] are the
                        // first and second date cells of the two-date layout.
                        tableView.Root[2][0].IsEnabled = true; //enable date
                        tableView.Root[2][1].IsEnabled = true; //enable date
                    }else{
                        pickerFirstDate.IsVisible = true;
                        pickerSecondDate.IsVisible = true;
                    }

                    pickerFirstDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageFirstAffectedDateText;
                    pickerSecondDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageSecondAffectedDateText;
                    
                    // Both pickers are reset to SelectedDate here, so any dates picked earlier are
                    // discarded.
                    pickerFirstDate.InitializePicker(SelectedDate);
                    pickerSecondDate.InitializePicker(SelectedDate);
                    break;
                case "TradeRangeofDays":
                    if (Device.OS == TargetPlatform.iOS)  {
                        tableView.Root[2][0].IsEnabled = false; //disable date
                        tableView.Root[2][1].IsEnabled = true; //enable date
                    }else{
                        pickerFirstDate.IsVisible = true;
                        pickerSecondDate.IsVisible = true;    
                    }

                    pickerFirstDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageAffectedStartDateText;
                    pickerSecondDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageAffectedEndDateText;
                    
                    pickerFirstDate.InitializePicker(SelectedDate);
                    pickerSecondDate.InitializePicker(SelectedDate);
                    break;
                // Single-day types show one date. Only pickerFirstDate is retitled and reset, and
                // pickerSecondDate keeps its earlier value.
                default:
                    if (Device.OS == TargetPlatform.iOS)  {
                        tableView.Root[2][0].IsEnabled = true; //enable date
                        tableView.Root[2][1].IsEnabled = false; //disable date
                    }else{
                        pickerFirstDate.IsVisible = true;
                        pickerSecondDate.IsVisible = false;    
                    }

                    pickerFirstDate.Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageAffectedDateText;
                    pickerFirstDate.InitializePicker(SelectedDate);
                    break;
            }
        }
	}
}
