/*
 * Checks the settings singleton against its file beside the program. With no file, Load gives the
 * defaults false, 200 and 10. Only values that were saved come back after Load. The finally block
 * deletes the file and loads again, so later code sees the defaults.
 */
using ENCExpert.ViewModel;
using Xunit;

namespace ENCExpert.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsFileBesideTheProgramKeepsSavedValuesAndDefaultsToBuilders()
        {
            var settings = SettingsViewModel.GetInstance();
            File.Delete(SettingsViewModel.FileName);
            settings.Load();
            Assert.Equal((false, 200, 10), (settings.XmlSettings.ScaminPolicy, settings.XmlSettings.MaxCount, settings.XmlSettings.ShownCount));
            try
            {
                settings.Clear();
                settings.MaxCount = 50;
                settings.Save();
                // ShownCount changes after Save, so it is not in the file. After Load it is
                // expected back at 10, while MaxCount keeps the saved 50.
                settings.ShownCount = 7;
                settings.Load();
                settings.Clear();
                Assert.Equal((50, 10), (settings.XmlSettings.MaxCount, settings.ShownCount));
            }
            finally
            {
                File.Delete(SettingsViewModel.FileName);
                settings.Load();
            }
        }
    }
}
