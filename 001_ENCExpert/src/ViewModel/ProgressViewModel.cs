/*
 * Main window model: Maps holds the opened charts, SelectedMap picks one, and TreeNodes is derived
 * from that pick. Open adds one Map per chosen file. Validate runs each unprocessed map's Analize
 * on the thread pool, one map at a time. Save and both comparisons need the selected map's Xml to
 * be non-null. The private validating flag and CommandManager.InvalidateRequerySuggested control
 * when Validate is enabled. Each command is built on its first get and then reused.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;

using S57Lib.Vld;

using ENCExpert.Model;
using ENCExpert.XamlForms;
using ENCExpert.XmlToTree;

namespace ENCExpert.ViewModel
{
    /// <summary>
    /// The main window's model: the opened charts, the selected chart's error tree, and the
    /// toolbar commands. The XAML builds it before the licence check, so the constructor does
    /// nothing.
    /// </summary>
    public class ProgressViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// When true the main window expands the whole tree on each selection.
        /// </summary>
        public static bool IsTreeExpand { get; set; }

        /// <summary>
        /// An ObservableCollection raises CollectionChanged on Add, so bound lists show newly
        /// opened charts without any other notice.
        /// </summary>
        public ObservableCollection<Map> Maps { get; } = new ObservableCollection<Map>();

        private Map selectedMap;
        /// <summary>
        /// TreeNodes has no setter and is computed from this property, so the setter must raise its
        /// change as well; without that, the tree would keep showing the previous chart.
        /// </summary>
        public Map SelectedMap
        {
            get { return selectedMap; }
            set
            {
                selectedMap = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(TreeNodes));
            }
        }

        /// <summary>
        /// The selected chart's tree; empty until the chart has been validated.
        /// </summary>
        public IEnumerable<FileNode> TreeNodes
        {
            // Wraps the node in a one-element array because the property is a sequence of root
            // nodes; with no selection, or no FileNode, it gives an empty array.
            get { return SelectedMap?.FileNode != null ? new[] { SelectedMap.FileNode } : new FileNode[0]; }
        }

        /// <summary>
        /// Set while ValidateCommand's loop runs; that command's CanExecute returns false
        /// meanwhile, so a second loop cannot start over the same maps.
        /// </summary>
        private bool validating;

        #region Commands

        RelayCommand openCommand;
        public RelayCommand OpenCommand
        {
            get
            {
                // If the dialog is cancelled, Maps and the selection stay unchanged.
                return openCommand ??
                    (openCommand = new RelayCommand(obj =>
                    {
                        var dialog = new OpenFileDialog
                        {
                            Multiselect = true,
                            Filter = "Карты S-57 (*.000, *.001…)|*.0??|Все файлы (*.*)|*.*"
                        };
                        if (dialog.ShowDialog() != true)
                            return;
                        foreach (string fileName in dialog.FileNames)
                            Maps.Add(new Map(fileName));
                        // Selects the last chart just added, which is last in Maps; the
                        // SelectedMap setter also raises TreeNodes.
                        SelectedMap = Maps.Last();
                    }));
            }
        }

        /// <summary>
        /// Validates every chart not processed yet, one after the other, off the UI thread.
        /// </summary>
        RelayCommand validateCommand;
        public RelayCommand ValidateCommand
        {
            get
            {
                return validateCommand ??
                    (validateCommand = new RelayCommand(async obj =>
                    {
                        validating = true;
                        // ToList takes a snapshot, so only charts unprocessed at the start are
                        // validated, and charts opened during an await do not change the sequence
                        // being enumerated.
                        foreach (Map map in Maps.Where(m => m.Status == Status.NotProcessed).ToList())
                        {
                            // Awaiting returns to the UI thread, so the notice below and the next
                            // iteration run there; the maps are analysed in sequence, never in
                            // parallel.
                            await Task.Run(() => map.Analize());
                            // Only the selected chart's tree is re-raised; the others show their
                            // trees when the SelectedMap setter runs.
                            if (map == SelectedMap)
                                NotifyPropertyChanged(nameof(TreeNodes));
                        }
                        validating = false;
                        // Nothing else makes WPF re-query CanExecute when background work ends;
                        // without this, Validate could stay disabled until the next user input.
                        CommandManager.InvalidateRequerySuggested();
                    },
                    obj => !validating && Maps.Any(m => m.Status == Status.NotProcessed)));
            }
        }

        /// <summary>
        /// Saves the selected chart's report; the second file type gives the layout with the
        /// reference list beside the group (Map.XmlNew).
        /// </summary>
        RelayCommand saveCommand;
        public RelayCommand SaveCommand
        {
            get
            {
                // Enabled only when a chart is selected and its Xml is non-null, so the body may
                // use SelectedMap without a null check.
                return saveCommand ??
                    (saveCommand = new RelayCommand(obj =>
                    {
                        var dialog = new SaveFileDialog
                        {
                            FileName = SelectedMap.Name + ".vld",
                            Filter = "Отчет (*.vld)|*.vld|Отчет, ссылки при группе (*.vld)|*.vld"
                        };
                        if (dialog.ShowDialog() != true)
                            return;
                        // FilterIndex counts from 1, so 2 is the second entry of Filter, the
                        // report with references at the group.
                        string xml = dialog.FilterIndex == 2 ? SelectedMap.XmlNew : SelectedMap.Xml;
                        if (!Utils.SaveFile(xml, dialog.FileName))
                            MessageBox.Show("Не удалось сохранить " + dialog.FileName, "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                    },
                    obj => SelectedMap?.Xml != null));
            }
        }

        RelayCommand compareCommand;
        /// <summary>
        /// The window is constructed inside OpenVld's try, so a failure in its constructor with the
        /// chosen file shows as a message and not an unhandled exception.
        /// </summary>
        public RelayCommand CompareCommand
        {
            get
            {
                return compareCommand ??
                    (compareCommand = new RelayCommand(obj => OpenVld(vld => new CompareWindow(SelectedMap, vld)),
                    obj => SelectedMap?.Xml != null));
            }
        }

        RelayCommand listCompareCommand;
        public RelayCommand ListCompareCommand
        {
            get
            {
                return listCompareCommand ??
                    (listCompareCommand = new RelayCommand(obj => OpenVld(vld => new ListCompareWindow(SelectedMap, vld)),
                    obj => SelectedMap?.Xml != null));
            }
        }

        RelayCommand expandCommand;
        public RelayCommand ExpandCommand
        {
            get
            {
                // Only flips the static flag and raises no property change.
                return expandCommand ??
                    (expandCommand = new RelayCommand(obj => IsTreeExpand = !IsTreeExpand));
            }
        }

        RelayCommand settingsCommand;
        public RelayCommand SettingsCommand
        {
            get
            {
                // ShowDialog is modal, so the main window waits until the settings window closes.
                return settingsCommand ??
                    (settingsCommand = new RelayCommand(obj => new SettingWindow().ShowDialog()));
            }
        }

        RelayCommand aboutCommand;
        public RelayCommand AboutCommand
        {
            get
            {
                return aboutCommand ??
                    (aboutCommand = new RelayCommand(obj => new AboutWindow().ShowDialog()));
            }
        }

        /// <summary>
        /// Asks for a reference report and shows the window comparing it with the selected chart;
        /// a report that can't be read is told in a message.
        /// </summary>
        private void OpenVld(Func<string, Window> createWindow)
        {
            var dialog = new OpenFileDialog { Filter = "Эталонный отчет (*.vld)|*.vld|Все файлы (*.*)|*.*" };
            if (dialog.ShowDialog() != true)
                return;
            try
            {
                // Show is modeless, so several comparison windows can be open at once.
                createWindow(dialog.FileName).Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось прочитать " + dialog.FileName + ": " + ex.Message, "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion

        #region Notify
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name; TreeNodes is raised from
        /// elsewhere, so it is passed with nameof.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
