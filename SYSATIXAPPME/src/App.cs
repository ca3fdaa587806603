using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace SYSATIX.APP.ME {
	public partial class App : Xamarin.Forms.Application {
		static AlertDatabase database;

		/// <summary>
		/// The saved alerts; the database is opened on first use.
		/// </summary>
		public static AlertDatabase Database {
			get {
				if (database == null)
					database = new AlertDatabase();
				return database;
			}
		}
		
		/// <summary>
		/// Loads the XAML-declared application resources and starts at LoginPage.
		/// </summary>
		public App () {
			InitializeComponent();
			MainPage = new NavigationPage(new LoginPage());
		}
	}
}
