/*
 * Fills the about screen: the title comes from the app resources, with the training prefix for
 * training users, and the version field shows the runtime version from the platform's IDeviceInfo
 * service.
 */
using Xamarin.Forms;

namespace SYSATIX.APP.ME {
    public partial class AboutPage : ContentPage {
        public AboutPage() {
            InitializeComponent();

            var assemblyVersion = DependencyService.Get<IDeviceInfo>().AppRuntimeVersion;

            Title = SYSATIX.APP.ME.Resources.AppResources.aboutPageTitle;

            if (Session.User.IsTrainingUser) {
                Title = SYSATIX.APP.ME.Resources.AppResources.genericTrainingText + " - " + Title;
            }

            this.txtVersion.Text = assemblyVersion;
            this.lblVersion.Text = SYSATIX.APP.ME.Resources.AppResources.aboutPageTxtVersion;
            this.lblCopyright.Text = SYSATIX.APP.ME.Resources.AppResources.aboutPagelblCopyRight;
            this.lblCopyright.TextColor = Color.FromRgba(85, 165, 206, 255);
        }
    }
}
