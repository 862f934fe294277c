using ENCExpert.License;
using System.Windows;
using System.Windows.Input;

using CKTLicense.Consts.Lib;
using CKTLicense.Common.Core.Lib.Assembly;
using CKTLicense.Client.Core.Lib.License.CreateLicense;

namespace ENCExpert.XamlForms
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        private CreateLicenseClient createLicense;

        /// <summary>
        /// This is 0 by default, so OK only closes the window; 1, set through ShutDownOk, makes OK
        /// end the application.
        /// </summary>
        private byte _mode;

        private bool _isValidLicense;

        public AboutViewModel AboutModel { get; set; }



        public AboutWindow()
        {
            InitializeComponent();

            createLicense = new CreateLicenseClient();
        }



        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);

            // Runs once when the window initializes, so the stored result reflects validation at
            // opening time; nothing here checks again after a request.
            _isValidLicense = CheckLicense(true);
        }



        private void RequestLicense(object sender, ExecutedRoutedEventArgs e)
        {
            string oldLicense;
            string requestInfo;

            var isCreateLicense = createLicense.GenerateInfoLicense(out oldLicense, out requestInfo);

            // A generated request ends the application only while the license is invalid; with a
            // valid license the window stays open.
            if (isCreateLicense == true && _isValidLicense == false)
                Application.Current.Shutdown();
        }

        private void SelectAboutOk(object sender, ExecutedRoutedEventArgs e)
        {
            if (_mode == 1)
            {
                Application.Current.Shutdown();
            }
            else
                base.Close();

        }

        public void ShutDownOk(byte mode)
        {
            _mode = mode;
            // Show is modeless, so the caller carries on at once; App returns false right after
            // this call.
            this.Show();
        }

        private bool CheckLicense(bool isCheck = false)
        {
            // When isCheck is false, no validation runs and a fixed model reporting a valid state
            // is built; only the true branch asks the validator.
            if (isCheck == false)
            {
                AboutModel = new AboutViewModel
                {
                    AssemblyViewModel = new AssemblyViewModel
                    {
                        AssemblyProductName = AccessAssembly.ProductName + " {" + Constants.ComputerKey + "} ",
                        AssemblyFileVersion = "Версия: " + AccessAssembly.FileVersion,
                        AssemblyCopyRight = AccessAssembly.LegalCopyright
                    },
                    LicenseValidatorViewModel = new LicenseValidatorViewModel
                    {
                        IsLicenseValid = true,
                        MessageLicense = "Без лицензии"
                    }
                };
            }
            else
            {
                AboutModel = new AboutViewModel
                {
                    AssemblyViewModel = new AssemblyViewModel
                    {
                        AssemblyProductName = AccessAssembly.ProductName + " {" + Constants.ComputerKey + "} ",
                        AssemblyFileVersion = "Версия: " + AccessAssembly.FileVersion,
                        AssemblyCopyRight = AccessAssembly.LegalCopyright
                    },
                    LicenseValidatorViewModel = LicenseValidatorClient.ValidateLicense("")
                };
            }


            DataContext = AboutModel;

            return AboutModel.LicenseValidatorViewModel.IsLicenseValid;
        }

    }
}
