using ENCExpert.ViewModel;
using System.Windows;
using System.Windows.Controls;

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
    }
}
