using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace SYSATIX.APP.ME {
	public partial class App : Xamarin.Forms.Application {
		
		
		/// <summary>
		/// Loads the XAML-declared application resources.
		/// </summary>
		public App () {
			InitializeComponent();
		}
	}
}
