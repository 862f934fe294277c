/*
 * Starts the application by loading saved settings, building the main window and validating the
 * license before anything is shown. If validation fails, the about window opens in shutdown mode
 * and the main window is never shown. Otherwise the main window is shown and retitled from the
 * assembly's product name and file version.
 */
using System.Windows;

using ENCExpert.License;
using ENCExpert.XamlForms;
using ENCExpert.ViewModel;

using CKTLicense.Common.Core.Lib.Assembly;

namespace ENCExpert
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var settings = SettingsViewModel.GetInstance();
            settings.Load();

            var tempWindow = new MainWindow();

            // The main window is created first because its title is the value the validator
            // receives.
            var isLicenseValid = CheckLicense(tempWindow.Title);
            if (!isLicenseValid) 
                return;

            tempWindow.Show();
            tempWindow.Title = AccessAssembly.ProductName + " " + AccessAssembly.FileVersion
                + " (" + ((isLicenseValid == true) ? "лицензия установлена" : "без лицензии") + ")";
        }



        private bool CheckLicense(string appTitle)
        {
            var licenseValidatorViewModel = LicenseValidatorClient.ValidateLicense(appTitle);

            if (licenseValidatorViewModel.IsLicenseValid == false)
            {
                var aboutWindow = new AboutWindow();
                // The hidden main window would keep the application alive after the about window
                // is closed by its title bar, so closing it ends the application too.
                aboutWindow.Closed += (sender, args) => Shutdown();
                // Mode 1 makes the about window's OK command shut the whole application down
                // instead of only closing the window.
                aboutWindow.ShutDownOk(1);
                return false;
            }
            else
            {
                return true;
            }

        }

    }
}
