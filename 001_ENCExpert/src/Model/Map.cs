/*
 * Holds one chart file through its analysis and exposes the result as bindable properties. Analize
 * runs at most once per instance. It reads the file into S57Tree while a timer copies the tree's
 * step progress into Progress and ProgressText, and on success it builds a FileNode summary of
 * header values and errors plus two XML texts. Every setter raises PropertyChanged, and Status
 * also refreshes the derived StatusText and HasErrors. Settings come from the SettingsViewModel
 * singleton twice: at construction for the SCAMIN policy, and after reading for the XML truncation
 * limits.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using S57Lib;
using S57Lib.Errors;
using S57Lib.Vld;
using ENCExpert.Dictionaries;
using ENCExpert.EnumToString;
using ENCExpert.XmlToTree;

namespace ENCExpert.Model
{
    public class Map : INotifyPropertyChanged
    {
        /// <summary>
        /// FileName keeps the path exactly as given, while FileInfo resolves it; both are fixed at
        /// construction.
        /// </summary>
        public readonly string FileName = string.Empty;
        public readonly FileInfo FileInfo;

        public Map(string fileName)
        {
            FileName = fileName;
            FileInfo = new FileInfo(fileName);
            // Everything from the first dot on is dropped, so "chart.000" gives "chart" and
            // "a.b.000" gives "a".
            Name = FileInfo.Name.Split('.')[0];
            // The tree is created with a null argument and takes its SCAMIN policy from the
            // settings singleton at construction time.
            S57Tree = new S57Tree(null)
            {
                ScaminPolicy = ViewModel.SettingsViewModel.GetInstance().XmlSettings.ScaminPolicy
            };
        }

        /// <summary>
        /// Имя карты - без расширения.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// In each backing field pair, the setter stores the value and raises PropertyChanged even
        /// when the value is unchanged.
        /// </summary>
        private int mainProgress = 0;
        public int MainProgress
        {
            get { return mainProgress; }

            set
            {
                mainProgress = value;
                NotifyPropertyChanged(nameof(MainProgress));
            }
        }

        private string mainProgressText = string.Empty;
        public string MainProgressText
        {
            get { return mainProgressText; }

            set
            {
                mainProgressText = value;
                NotifyPropertyChanged(nameof(MainProgressText));
            }
        }

        /// <summary>
        /// Progress and ProgressText are written by UpdateProgress, which the timer runs on
        /// thread-pool threads during Analize, so their change events can arrive off the UI thread.
        /// </summary>
        private int progress = 0;
        public int Progress
        {
            get { return progress; }

            set
            {
                progress = value;
                NotifyPropertyChanged(nameof(Progress));
            }
        }

        private string progressText = string.Empty;
        public string ProgressText
        {
            get { return progressText; }

            set
            {
                progressText = value;
                NotifyPropertyChanged(nameof(ProgressText));
            }
        }

        /// <summary>
        /// The status starts at NotProcessed. Analize moves it to Processing and then to Success or
        /// Error, and it refuses to start from any other state.
        /// </summary>
        private Status status = Status.NotProcessed;
        /// <summary>
        /// Статус обработки карты.
        /// </summary>
        public Status Status
        {
            get { return status; }

            set
            {
                status = value;
                NotifyPropertyChanged(nameof(Status));
                // StatusText and HasErrors are computed from Status and have no setters, so their
                // notifications must be raised here or bound views keep stale values.
                NotifyPropertyChanged(nameof(StatusText));
                NotifyPropertyChanged(nameof(HasErrors));
            }
        }

        /// <summary>
        /// S57-структура файла карты.
        /// </summary>
        public S57Tree S57Tree;

        public bool HasErrors { get { return Status == Status.Error; } }

        public string StatusText => StatusToString.ToString(Status);

        /// <summary>
        /// This is a public field next to its property; assigning it directly skips the change
        /// notification, so write through Edition.
        /// </summary>
        public string edition = string.Empty;
        public string Edition
        {
            get { return edition; }

            set
            {
                edition = value;
                NotifyPropertyChanged(nameof(Edition));
            }
        }

        /// <summary>
        /// As with edition, write through Update so that the change is notified.
        /// </summary>
        public string update = string.Empty;
        public string Update
        {
            get { return update; }

            set
            {
                update = value;
                NotifyPropertyChanged(nameof(Update));
            }
        }

        /// <summary>
        /// Set by Generate only after a successful read; it is null before that and after a failed
        /// read.
        /// </summary>
        public FileNode FileNode;

        /// <summary>
        /// Xml and XmlNew are set only when reading succeeds. Both use the same truncation settings
        /// and differ only in the Builder flag, and VldMap's Map constructor parses Xml.
        /// </summary>
        public string Xml { get; private set; }
        public string XmlNew { get; private set; }

        /// <summary>
        /// Проанализировать карту.
        /// </summary>
        /// <returns></returns>
        public bool Analize()
        {
            // A second call, or one made while Processing, returns false without changing any
            // state.
            if (Status != Status.NotProcessed) return false;

            Status = Status.Processing;

            // The timer fires UpdateProgress at once and then every 100 ms on a thread-pool
            // thread, polling S57Tree.StepProgress while ReadFile blocks this thread.
            Timer progressTimer = new Timer((obj) => UpdateProgress(), 0, 0, 100);

            bool isValid = false;
            // Any exception from reading counts as an invalid file, so Analize ends in Error
            // instead of throwing.
            try
            {
                isValid = S57Tree.ReadFile(FileName);
            }
            catch
            {
                isValid = false;
            }

            // A final update after reading shows the last step values, which the last timer tick
            // may have missed; the timer is disposed afterwards.
            UpdateProgress();
            progressTimer.Dispose();

            // Edition and update numbers are copied whenever DSID was read, even when the file as
            // a whole is invalid.
            if (S57Tree.DSID != null)
            {
                Edition = S57Tree.DSID.EDTN;
                Update = S57Tree.DSID.UPDN;
            }

            if (isValid)
            {
                // Status becomes Success before FileNode and Xml are built, so a listener reacting
                // to this change still sees them unset.
                Status = Status.Success;
                Generate(S57Tree);

                ViewModel.SettingsViewModel settings = ViewModel.SettingsViewModel.GetInstance();

                Builder builder = new Builder(S57Tree, false)
                {
                    MaxNotTruncated = settings.XmlSettings.MaxCount,
                    ShowIfTruncated = settings.XmlSettings.ShownCount
                };
                Xml = builder.Build();

                Builder builderNew = new Builder(S57Tree, true)
                {
                    MaxNotTruncated = settings.XmlSettings.MaxCount,
                    ShowIfTruncated = settings.XmlSettings.ShownCount
                };
                XmlNew = builderNew.Build();

                return true;
            }
            else
            {
                Status = Status.Error;
                return false;
            }
        }

        /// <summary>
        /// Распределить ошибки по группам и категориям.
        /// </summary>
        private void Generate(S57Tree s57Tree)
        {
            // Each call replaces any earlier FileNode. Header records come from the S57Tree field
            // and errors come from the parameter; Analize passes the field, so both describe the
            // same tree.
            FileNode = new FileNode
            {
                FileName = Name,
            };

            // Header entries are Level 1 nodes with Type false that hold a title and a text
            // instead of error counts. Each block is skipped when its record is missing.
            if (S57Tree.DSSI != null)
            {
                GroupNode groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Number of edge records",
                    InfoText = $"{S57Tree.DSSI.NOED}",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);
                
                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Number of face records",
                    InfoText = $"{S57Tree.DSSI.NOFA}",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);
            }

            if (S57Tree.DSPM != null)
            {
                HorizontalDatum hd = new HorizontalDatum();

                // Each coded DSPM value is shown as the raw code followed by its label in
                // parentheses, taken from a lookup table created on the spot.
                GroupNode groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Horizontal datum",
                    InfoText = $"{S57Tree.DSPM.HDAT} ({hd[S57Tree.DSPM.HDAT]})",
                    Level = 1,
                };
                FileNode.Groups.Add(groupNode);

                VerticalDatum vd = new VerticalDatum();
                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Vertical datum",
                    InfoText = $"{S57Tree.DSPM.VDAT} ({vd[S57Tree.DSPM.VDAT]})",
                    Level = 1,
                };
                FileNode.Groups.Add(groupNode);

                // The sounding datum label is looked up in the same vertical datum table as VDAT.
                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Sounding datum",
                    InfoText = $"{S57Tree.DSPM.SDAT} ({vd[S57Tree.DSPM.SDAT]})",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);

                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Compilation scale of data",
                    InfoText = $"{S57Tree.DSPM.CSCL}",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);

                DepthUnits du = new DepthUnits();
                // For a DUNI of 1 the text reads "1 (metres)", and a code the table lacks gives "7
                // ()".
                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Units of depth",
                    InfoText = $"{S57Tree.DSPM.DUNI} ({du[S57Tree.DSPM.DUNI]})",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);

                HeightUnits hu = new HeightUnits();
                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Units of height",
                    InfoText = $"{S57Tree.DSPM.HUNI} ({hu[S57Tree.DSPM.HUNI]})",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);

                PositionalAccuracyUnits pau = new PositionalAccuracyUnits();
                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Units of positional accuracy",
                    InfoText = $"{S57Tree.DSPM.PUNI} ({pau[S57Tree.DSPM.PUNI]})",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);

                // COUN is cast to int for the CoordinateUnits indexer; this is the only lookup
                // here that needs a cast.
                CoordinateUnits cu = new CoordinateUnits();
                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Coordinate units",
                    InfoText = $"{S57Tree.DSPM.COUN} ({cu[(int)S57Tree.DSPM.COUN]})",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);
                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Coordinate multiplication factor",
                    InfoText = $"{S57Tree.DSPM.COMF}",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);
                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "Sounding multiplication factor",
                    InfoText = $"{S57Tree.DSPM.SOMF}",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);
                // A null COMT becomes an empty text.
                groupNode = new GroupNode
                {
                    Type = false,
                    InfoTitle = "DSPM Comment",
                    InfoText = $"{S57Tree.DSPM.COMT ?? ""}",
                    Level = 1
                };
                FileNode.Groups.Add(groupNode);
            }

            // Error groups follow the header entries in this fixed order, and a group with no
            // errors adds no node.
            AddGroupError(s57Tree.Errors, Group.DatasetEntries);
            AddGroupError(s57Tree.Errors, Group.FeatureAndGeometryEntries);
            AddGroupError(s57Tree.Errors, Group.ScaminFeatureEntries);
        }
        
        /// <summary>
        /// Adds one Level 2 node for the group with its Critical, Error and Warning counts. It then
        /// adds one Level 3 node per distinct Title, in key order, and each of these holds its
        /// errors as ErrorNode children.
        /// </summary>
        private void AddGroupError(IEnumerable<Error> inErrors, Group group)
        {
            List<Error> errors = inErrors.Where(e => e.Group == group).ToList();

            if (errors.Count == 0) return;

            // The counts are taken before any truncation, so they cover every error in the group.
            int critical = errors.Where(e => e.Cat == Cat.Critical).Count();
            int error = errors.Where(e => e.Cat == Cat.Error).Count();
            int warning = errors.Where(e => e.Cat == Cat.Warning).Count();

            GroupNode groupNode = new GroupNode { Name = GroupToString.ToString(group), Critical = critical, Error = error, Warning = warning, Level = 2 };
            FileNode.Groups.Add(groupNode);
            
            foreach (var error_group in errors.GroupBy(e => e.Title).OrderBy(g => g.Key))
            {
                // Errors under a title are sorted with ErrorComparerForSameClass, and the first
                // one after sorting supplies the title's Cat and MaxVldNum.
                List<Error> tittle_errors = error_group.OrderBy(x => x, new ErrorComparerForSameClass()).ToList();
                int realCount = tittle_errors.Count();
                if (tittle_errors.Count > 0)
                {
                    Cat errorCat = tittle_errors.First().Cat;
                    int num = tittle_errors.First().MaxVldNum;
                    // When MaxVldNum is positive and exceeded, only the first 10 errors are kept
                    // whatever the limit. With MaxVldNum 50 and 120 errors, the node gets Count 10
                    // and RealCount 120; MaxVldNum 0 keeps all errors.
                    if (num > 0 && tittle_errors.Count > num)
                    {
                        tittle_errors = tittle_errors.Take(10).ToList();
                    }
                    TitleNode titleNode = new TitleNode
                    {
                        Name = error_group.Key,
                        Count = tittle_errors.Count,
                        RealCount = realCount,
                        Cat = errorCat,
                        Level = 3
                    };
                    groupNode.Titles.Add(titleNode);
                    foreach (Error err in tittle_errors)
                    {
                        ErrorNode errorNode = new ErrorNode(err);
                        titleNode.Errors.Add(errorNode);
                    }
                }
            }
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// CallerMemberName supplies the name when no argument is given, though the setters here
        /// pass nameof explicitly. The event is raised synchronously on whichever thread changed
        /// the property.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs from the timer thread as well as from Analize. For a map named chart at step VRIDS
        /// with 3 of 10 done, the text is "chart VRIDS. Пройдено 3 из 10".
        /// </summary>
        private void UpdateProgress()
        {
            ProgressText = Name + " " + StepToString.ToString(S57Tree.StepProgress.Step) + string.Format(". Пройдено {0} из {1}", S57Tree.StepProgress.Progress, S57Tree.StepProgress.MaxProgress);
            Progress = ENCExpert.Progress.ProgressValue.Progress(S57Tree.StepProgress);
        }

        #endregion
    }
}
