using ENCExpert.ViewModel;
using System.Windows;

namespace ENCExpert.XamlForms
{
    /// <summary>
    /// Interaction logic for SettingWindow.xaml
    /// </summary>
    public partial class SettingWindow : Window
    {
        /// <summary>
        /// Reuses the shared settings instance and clears it each time the window opens.
        /// </summary>
        public SettingWindow()
        {
            InitializeComponent();
            var model = SettingsViewModel.GetInstance();
            model.Clear();
            DataContext = model;
        }

        /// <summary>
        /// Keeps the edited values as the settings, in the settings file too.
        /// </summary>
        private void Save_Click(object sender, RoutedEventArgs e)
        {
            SettingsViewModel.GetInstance().Save();
            DialogResult = true;
        }
    }
}
