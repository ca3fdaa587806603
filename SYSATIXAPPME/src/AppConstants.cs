/*
 * Gathers app-wide styling values, image file names, two lookup tables, localized message strings
 * and an email pattern, all read through static access. Platform-dependent values go through
 * Device.OnPlatform, whose three arguments are the iOS, Android and Windows Phone choices; only
 * the page padding's top differs between platforms, since every other call passes one value three
 * times. Every value is computed once, when the class is first initialized, so the message strings
 * follow the resource culture current at that moment.
 */
using Xamarin.Forms;
using System.Collections.Generic;
using SYSATIX.APP.ME.Resources;

namespace SYSATIX.APP.ME
{
    public static class AppConstants
    {
        /// <summary>
        /// Thickness takes left, top, right and bottom, so iOS gets (5, 20, 5, 0) and the other
        /// platforms get (5, 0, 5, 0).
        /// </summary>
        public static readonly Thickness PagePadding = new Thickness(5, Device.OnPlatform<int>(20, 0, 0), 5, 0);
        public static readonly string BackgroundImage = Device.OnPlatform<string>("Background.png", "Background.png", "Background.png");
        /// <summary>
        /// FromRgba is given 0–255 channel values here, and an alpha of 255 makes the button color
        /// fully opaque.
        /// </summary>
        public static readonly Color ButtonBackgroundColor = Device.OnPlatform<Color>(Color.FromRgba(85, 165, 206, 255), Color.FromRgba(85, 165, 206, 255), Color.FromRgba(85, 165, 206, 255));
        public static readonly Color ButtonForegroundColor = Device.OnPlatform<Color>(Color.White, Color.White, Color.White);
        /// <summary>
        /// Action buttons use a bold 20-point system font, while MenuButtonFont below uses a
        /// smaller bold 12.
        /// </summary>
        public static readonly Font ButtonFont = Font.SystemFontOfSize(Device.OnPlatform<int>(20, 20, 20), FontAttributes.Bold);
        public static readonly int ButtonHeight = Device.OnPlatform<int>(42, 42, 42);
        /// <summary>
        /// A radius of 0 gives buttons square corners on every platform.
        /// </summary>
        public static readonly int ButtonRadius = Device.OnPlatform<int>(0, 0, 0);
        public static readonly Font MenuButtonFont = Font.SystemFontOfSize(Device.OnPlatform<int>(12, 12, 12), FontAttributes.Bold);

        /// <summary>
        /// Keys are localized display texts and values are fixed short codes, so a list can show
        /// the keys and look up the code for the chosen entry. Keys must be distinct: if two
        /// resource strings translate to the same text, Add throws during type initialization and
        /// the first access to any member fails with a TypeInitializationException.
        /// </summary>
        public static readonly Dictionary<string, string> RequestStatus = new Dictionary<string, string>
        {
          { AppResources.genericAllRequestText, "ALL" },
          { AppResources.genericOpenRequestText, "OPEN" },
          { AppResources.genericOfficialRequestText, "OFFC" },
          { AppResources.genericFailedRequestText, "FAIL" },
          { AppResources.genericCancelledRequestsText, "CANC" },
          { AppResources.genericDeferredRequestsText, "DEFR" }
        };

        /// <summary>
        /// Maps a localized date label to a fixed English name that stays the same whatever the
        /// culture; duplicate translated keys fail the same way as RequestStatus.
        /// </summary>
        public static readonly Dictionary<string, string> DateType = new Dictionary<string, string>
        {
            { AppResources.requestViewerPagelblCreationDateText, "Creation Date" },
            { AppResources.requestViewerPagelblAffectedDateText, "Affected Date" }
        };

        /// <summary>
        /// One image name per request status; ForApproval has no matching code in RequestStatus.
        /// </summary>
        public static readonly string StatusImage_Official = Device.OnPlatform<string>("Status_Official.png", "Status_Official.png", "Status_Official.png");
        public static readonly string StatusImage_Open = Device.OnPlatform<string>("Status_Open.png", "Status_Open.png", "Status_Open.png");
        public static readonly string StatusImage_Fail = Device.OnPlatform<string>("Status_Fail.png", "Status_Fail.png", "Status_Fail.png");
        public static readonly string StatusImage_Cancelled = Device.OnPlatform<string>("Status_Cancelled.png", "Status_Cancelled.png", "Status_Cancelled.png");
        public static readonly string StatusImage_Deferred = Device.OnPlatform<string>("Status_Deferred.png", "Status_Deferred.png", "Status_Deferred.png");
        public static readonly string StatusImage_ForApproval = Device.OnPlatform<string>("Status_ForApproval.png", "Status_ForApproval.png", "Status_ForApproval.png");

        public static readonly string memoIcon = Device.OnPlatform<string>("memo.png", "memo.png", "memo.png");
        public static readonly string menuIcon = Device.OnPlatform<string>("menu.png", "menu.png", "menu.png");

        /// <summary>
        /// Unlike the fields above, these strings are neither readonly nor refreshed, so a later
        /// culture change leaves them as they were unless they are assigned again.
        /// </summary>
        public static string GenericLoadingMsg = AppResources.genericGenericLoadingMsg;
        public static string HostNotReachableMsg = AppResources.genericHostNotReachableMsg;
        public static string ServerOfflineMsg = AppResources.genericServerOfflineMsg;
        public static string SuccessfulMsg = AppResources.genericSuccessfulMsg;
        public static string FailMsg = AppResources.genericFailMsg;
        public static string AuthenticatingMsg = AppResources.genericAuthenticatingMsg;
        public static string GenericSubmittingMsg = AppResources.genericGenericSubmittingMsg;
        public static string GenericSubmittedTitle = AppResources.genericGenericSubmittedTitle;
        public static string GenericSubmittedMsg = AppResources.genericGenericSubmittedMsg;
        public static string GenericOkButtonTitle = AppResources.genericOkText;
        public static string GenericRequestFailedMsg = AppResources.genericGenericRequestFailedMsg;
        public static string NoShiftOfferedMsg = AppResources.genericNoShiftOfferedMsg;
        public static string NoTradeSelected = AppResources.genericNoTradeSelected;
        public static string InvalidInputMsg = AppResources.genericInvalidInputMsg;
        public static string InvalidRequestDatesTitle = AppResources.genericInvalidRequestDatesTitle;
        public static string InvalidRequestDatesMsg = AppResources.genericInvalidRequestDatesMsg;
        public static string DeviceRegistrationSubmitted = AppResources.genericDeviceRegistrationSubmitted;
        public static string GenericSubmit = AppResources.genericSubmitText;
        public static string DeviceRegistrationFailed = AppResources.genericDeviceRegistrationFailed;
        public static string InitTrainingModeMsg = AppResources.genericInitTrainingModeMsg;
        public static string CancelRequestSubmitted = AppResources.genericCancelRequestSubmitted;
        public static string CancelRequestFailed = AppResources.genericCancelRequestFailed;
        public static string InvalidRequestTimeTitle = AppResources.genericInvalidRequestTimeTitle;
        public static string InvalidRequestTimesMsg = AppResources.genericInvalidRequestTimesMsg;
        public static string TradeRequestAccepted = AppResources.genericTradeRequestAccepted;
        public static string TradeRequestAcceptedMsg = AppResources.genericTradeRequestAcceptedMsg;
        public static string TradeRequestDeclined = AppResources.genericTradeRequestDeclined;
        public static string TradeRequestCancelled = AppResources.genericTradeRequestCancelled;
        public static string TradeRequestProcessingError = AppResources.genericTradeRequestProcessingError;
        public static string TradeRequestTitle = AppResources.genericTradeRequestTitle;
        public static string TradeRequestMemo = AppResources.genericTradeRequestMemo;
        public static string TradeRequestInvalidAgentTitle = AppResources.genericTradeRequestInvalidAgentTitle;
        public static string TradeRequestInvalidAgentMsg = AppResources.genericTradeRequestInvalidAgentMsg;
        public static string PinCodeTitle = AppResources.genericPinCodeTitle;
        public static string PinCodeSetMessage = AppResources.genericPinCodeSetMessage;
        public static string PinCodeConfirmMessage = AppResources.genericPinCodeConfirmMessage;
        public static string PinCodeConfirmErrorMessage = AppResources.genericPinCodeConfirmErrorMessage;
        public static string PinCodeConfirmMaxTries = AppResources.genericPinCodeConfirmMaxTries;
        public static string PinCodeConfirmResetMessage = AppResources.genericPinCodeConfirmResetMessage;
        public static string PinCodeResetSuccessfulMessage = AppResources.genericPinCodeResetSuccessfulMessage;
        public static string FeatureAuthorizationTitle = AppResources.genericgenericFeatureAuthorizationTitle;
        public static string FeatureAuthorizationMessage = AppResources.genericgenericFeatureAuthorizationMessage;

        public static readonly string EmailRegExPattern =
            "^(?(\")(\".+?(?<!\\\\)\"@)|(([0-9a-z]((\\.(?!\\.))|[-_!#\\$%&'\\*\\+/=\\?\\^`\\{\\}\\|~\\w])*)(?<=[0-9a-z])@))" +
            "(?(\\[)(\\[(\\d{1,3}\\.){3}\\d{1,3}\\])|(([0-9a-z][-\\w]*[0-9a-z]*\\.)+[a-z0-9][\\-a-z0-9]{0,22}[a-z0-9]))$";
    }
}
