using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace ENCExpert.ViewModel
{
    /// <summary>
    /// The one set of settings of the program, kept in Settings.xml beside the program. The settings
    /// window edits copies of the values; only Save makes them the settings and writes the file.
    /// </summary>
    public class SettingsViewModel : INotifyPropertyChanged
    {
        private static SettingsViewModel instance;

        public static SettingsViewModel GetInstance()
        {
            return instance ?? (instance = new SettingsViewModel());
        }

        private SettingsViewModel() { }

        public static string FileName => Path.Combine(AppContext.BaseDirectory, "Settings.xml");

        public XmlSettings XmlSettings { get; private set; } = new XmlSettings();

        /// <summary>
        /// Reads the settings file; without one the defaults stay.
        /// </summary>
        public void Load()
        {
            if (!File.Exists(FileName))
            {
                XmlSettings = new XmlSettings();
                return;
            }
            using (var stream = File.OpenRead(FileName))
            {
                XmlSettings = (XmlSettings)new XmlSerializer(typeof(XmlSettings)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Drops edits that were not saved: the edited values become the settings' values again.
        /// </summary>
        public void Clear()
        {
            ScaminPolicy = XmlSettings.ScaminPolicy;
            MaxCount = XmlSettings.MaxCount;
            ShownCount = XmlSettings.ShownCount;
        }

        /// <summary>
        /// Makes the edited values the settings and writes them to the settings file.
        /// </summary>
        public void Save()
        {
            XmlSettings = new XmlSettings { ScaminPolicy = ScaminPolicy, MaxCount = MaxCount, ShownCount = ShownCount };
            using (var stream = File.Create(FileName))
            {
                new XmlSerializer(typeof(XmlSettings)).Serialize(stream, XmlSettings);
            }
        }

        #region Edited values

        private bool scaminPolicy;
        public bool ScaminPolicy
        {
            get { return scaminPolicy; }
            set { scaminPolicy = value; NotifyPropertyChanged(); }
        }

        private int maxCount;
        public int MaxCount
        {
            get { return maxCount; }
            set { maxCount = value; NotifyPropertyChanged(); }
        }

        private int shownCount;
        public int ShownCount
        {
            get { return shownCount; }
            set { shownCount = value; NotifyPropertyChanged(); }
        }

        #endregion

        #region Notify
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
