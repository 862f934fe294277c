/*
 * Builds an error-by-error comparison of two VldMap results and the data behind a dialog that
 * shows it. The constructor groups each map's errors by Name, and Generate lists every error name
 * that differs between the maps as a Title row. While matching errors, Generate also sets HaveSame
 * on the shared Err objects, and UpdateNodes later relies on those flags. Selecting a Title calls
 * UpdateNodes, which fills the two error panes and their counters. Users can attach a comment to
 * each Title, and the report command gathers all the comments into the text it passes to
 * ReportWindow.
 */
using ENCExpert.Model;
using ENCExpert.XamlForms;
using ENCExpert.XmlToTree;
using S57Lib.Object;
using S57Lib.Test;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ENCExpert.ViewModel
{
    /// <summary>
    /// One row in the comparison list: an error name, its reference, a number looked up from that
    /// reference, and an editable comment that raises change notifications.
    /// </summary>
    public class Title : INotifyPropertyChanged
    {
        public string comment;

        public Title(string text)
        {
            Name = text;
        }
        /// <summary>
        /// No is the first key in ErrorRefDic whose value equals the reference. If several keys
        /// share that value, the first one in enumeration order wins. If no key matches, No gets
        /// the fixed "Не реализована" text.
        /// </summary>
        public Title(string name, string reference)
        {
            Name = name;
            Ref = reference;
            Dictionary<string, string> errRefDic = ErrorsInLib.GetInstanse().ErrorRefDic;
            if (errRefDic.ContainsValue(reference))
                No = errRefDic.FirstOrDefault(x => x.Value == reference).Key;
            else No = "Не реализована";

        }
        public string Name { get; set; }
        public string No { get; set; }
        public string Ref { get; set; }
        public string Comment
        {
            get { return comment; }
            set
            {
                comment = value;
                NotifyPropertyChanged();
            }
        }


        #region Notify
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }

    /// <summary>
    /// error1 and error2 map each error Name to all of that map's errors with that name. Every list
    /// has at least one entry, so reading g.Value[0] is always valid.
    /// </summary>
    internal class ListCompareViewModel : INotifyPropertyChanged
    {
        private readonly VldMap vldMap1;
        private readonly VldMap vldMap2;
        public List<Title> titles = new List<Title>();
        private readonly Dictionary<string, List<Err>> error1;
        private readonly Dictionary<string, List<Err>> error2;
        int count1;
        int count2;
        int realCount1;
        int realCount2;
        /// <summary>
        /// diff is cleared only when Generate finds no differences; it then keeps the report
        /// command disabled.
        /// </summary>
        private bool diff = true;

        public ListCompareViewModel(VldMap vldMap1, VldMap vldMap2)
        {
            this.vldMap1 = vldMap1;
            this.vldMap2 = vldMap2;
            error1 = vldMap1.Errs.GroupBy(e => e.Name).ToDictionary(g => g.Key, g => g.ToList());
            error2 = vldMap2.Errs.GroupBy(e => e.Name).ToDictionary(g => g.Key, g => g.ToList());
            Generate();
        }

        public string WindowTitle
        {
            get { return "Сравнение по ошибкам " + vldMap1.Name + " и " + vldMap2.FileName; }
        }
        public int Count1
        {
            get { return count1; }
            set
            {
                count1 = value;
                NotifyPropertyChanged();
            }
        }
        public int Count2
        {
            get { return count2; }
            set
            {
                count2 = value;
                NotifyPropertyChanged();
            }
        }
        public int RealCount1
        {
            get { return realCount1; }
            set
            {
                realCount1 = value;
                NotifyPropertyChanged();
            }
        }
        public int RealCount2
        {
            get { return realCount2; }
            set
            {
                realCount2 = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Each name is added at most once. The first loop handles the names in error1, and the
        /// second loop adds only the names that are missing from error1.
        /// </summary>
        private void Generate()
        {
            // An error type is listed when it exists in only one map, when its counts differ, when
            // some error of either map has no match in the other, or when both maps report different real
            // counts for it.
            foreach (KeyValuePair<string, List<Err>> g in error1)
            {
                if (!error2.ContainsKey(g.Key))
                {
                    titles.Add(new Title(g.Key, g.Value[0].Ref));
                    continue;
                }
                bool count = true;
                foreach (Err err1 in g.Value)
                {
                    // For each error in map 1, takes the first same error in map 2 and flags both.
                    // Several map 1 errors can match the same map 2 error.
                    Err err2 = error2[g.Key].FirstOrDefault(e => e.IsSame(err1));
                    if (err2 != null)
                    {
                        err1.HaveSame = true;
                        err2.HaveSame = true;
                    }
                    else
                    {
                        count = false;
                    }
                }
                // Any map 2 error left unflagged has no partner in map 1. For example, map 1 with
                // errors {A, B} and map 2 with {A, C} gives C no partner, so the name is listed
                // even though both counts are 2.
                if (error2[g.Key].Any(e => !e.HaveSame))
                    count = false;
                // && binds tighter than ||, so the real counts are compared only when both maps
                // record one for this name.
                if (g.Value.Count != error2[g.Key].Count || !count || vldMap1.RealErrorCount.ContainsKey(g.Key) && vldMap2.RealErrorCount.ContainsKey(g.Key) && vldMap1.RealErrorCount[g.Key] != vldMap2.RealErrorCount[g.Key])
                    titles.Add(new Title(g.Key, g.Value[0].Ref));
            }

            foreach (KeyValuePair<string, List<Err>> g in error2)
            {
                if (!error1.ContainsKey(g.Key))
                    titles.Add(new Title(g.Key, g.Value[0].Ref));
            }
            // When no names differ, a single placeholder row stands in for the list. UpdateNodes
            // and CommentCommand both ignore that row by its name.
            if (titles.Count == 0)
            {
                diff = false;
                titles.Add(new Title("Отличий нет"));
            }
            NotifyPropertyChanged("Titles");
        }

        /// <summary>
        /// If the shown count equals the real count, the heading shows just that number. Otherwise
        /// it shows both: with RealCount1 = 120 and Count1 = 100, it reads "ENC Expert. Всего 120.
        /// Показано 100".
        /// </summary>
        public string Title1
        {
            get
            {
                string title = "ENC Expert";
                if (Count1 == RealCount1)
                    title += string.Format(". {0}", Count1);
                else
                    title += string.Format(". Всего {0}. Показано {1}", RealCount1, Count1);
                return title;
            }
        }
        public string Title2
        {
            get
            {
                string title = "7Cs Analyzer";
                if (Count2 == RealCount2)
                    title += string.Format(". {0}", Count2);
                else
                    title += string.Format(". Всего {0}. Показано {1}", RealCount2, Count2);
                return title;
            }
        }

        public List<Title> Titles
        {
            get => titles;
        }
        Title title;
        public Title Title
        {
            get => title; set
            {
                title = value;
                // Selecting a row rebuilds the error panes immediately; clearing the selection
                // leaves them as they are.
                if (title != null)
                    UpdateNodes(title.Name);
            }
        }

        /// <summary>
        /// This method builds the panes only while AllNodes is false. It handles three cases: the
        /// name exists in both maps, only in map 2, or only in map 1. Each case sets the counters
        /// and then raises Title1 and Title2, because those headings are computed and have no
        /// setters of their own.
        /// </summary>
        private void UpdateNodes(string title)
        {
            if (title == "Отличий нет")
                return;
            if (!AllNodes)
            {
                if (error1.ContainsKey(title) && error2.ContainsKey(title))
                {
                    // Only errors left without a partner by Generate go into the panes. The
                    // counts, however, use every error of that name.
                    List<Err> errs1 = error1[title].Where(e => e.HaveSame == false).ToList();
                    Count1 = error1[title].Count;
                    if (vldMap1.RealErrorCount.ContainsKey(title))
                        RealCount1 = vldMap1.RealErrorCount[title];
                    else
                        RealCount1 = Count1;

                    List<Err> errs2 = error2[title].Where(e => e.HaveSame == false).ToList();
                    Count2 = error2[title].Count;
                    if (vldMap2.RealErrorCount.ContainsKey(title))
                        RealCount2 = vldMap2.RealErrorCount[title];
                    else
                        RealCount2 = Count2;

                    NotifyPropertyChanged("Title1");
                    NotifyPropertyChanged("Title2");

                    #region Только ошибки
                    #region Подогтовка
                    // Collects the distinct (RCNM, RCID) pairs of the objects referenced by the
                    // unmatched errors of both maps. Sorting them lets the two panes list objects
                    // in the same order, so each row on one side lines up with the other.
                    List<NAME> objAll = new List<NAME>();


                    foreach (Err e in errs1)
                    {
                        if (e.Obj != null)
                        {
                            NAME o = new NAME
                            {
                                RCNM = e.Obj.RCNM,
                                RCID = e.Obj.RCID
                            };
                            if (!objAll.Contains(o))
                                objAll.Add(o);
                        }
                    }
                    foreach (Err e in errs2)
                    {
                        if (e.Obj != null)
                        {
                            NAME o = new NAME
                            {
                                RCNM = e.Obj.RCNM,
                                RCID = e.Obj.RCID
                            };
                            if (!objAll.Contains(o))
                                objAll.Add(o);
                        }
                    }
                    objAll.Sort();
                    List<ErrorNode2> error1Nodes = new List<ErrorNode2>();
                    List<ErrorNode2> error2Nodes = new List<ErrorNode2>();
                    #endregion

                    //Создание только нод с объектами
                    foreach (NAME o in objAll)
                    {
                        // Each pane takes only the first unmatched error for a given object.
                        Err er1 = errs1.FirstOrDefault(e => e.Obj != null && e.Obj.RCNM == o.RCNM && e.Obj.RCID == o.RCID);
                        Err er2 = errs2.FirstOrDefault(e => e.Obj != null && e.Obj.RCNM == o.RCNM && e.Obj.RCID == o.RCID);
                        if (er1 != null && er2 != null)
                        {
                            // When both maps have an error on the same object, both nodes are
                            // built from one shared ErrDiff.
                            ErrDiff errDiff = er1.IsSameDiff(er2);
                            ErrorNode2 errorNode1 = new ErrorNode2(er1, errDiff);
                            ErrorNode2 errorNode2 = new ErrorNode2(er2, errDiff);
                            #region Выравнивание
                            // Pads the shorter field list with blank Alignment fields so the
                            // paired nodes have the same height. For example, 5 fields against 3
                            // adds 2 blank fields to the second node.
                            int max = errorNode1.Fields.Count > errorNode2.Fields.Count ? errorNode1.Fields.Count : errorNode2.Fields.Count;
                            if (errorNode1.Fields.Count < max)
                            {
                                int temp = max - errorNode1.Fields.Count;
                                for (int i = 0; i < temp; i++)
                                    errorNode1.Fields.Add(new ErrorFieldNode2 { Title = "", Alignment = true });
                            }
                            if (errorNode2.Fields.Count < max)
                            {
                                int temp = max - errorNode2.Fields.Count;
                                for (int i = 0; i < temp; i++)
                                    errorNode2.Fields.Add(new ErrorFieldNode2 { Title = "", Alignment = true });
                            }
                            #endregion
                            error1Nodes.Add(errorNode1);
                            error2Nodes.Add(errorNode2);
                            continue;
                        }
                        if (er1 != null && er2 == null)
                        {
                            ErrorNode2 errorNode = new ErrorNode2(er1);
                            error1Nodes.Add(errorNode);
                            // The opposite pane gets a counterpart node, built from this node's
                            // field count, only if that pane has any unmatched errors at all.
                            if (errs2.Count() > 0)
                                error2Nodes.Add(new ErrorNode2(errorNode.Fields.Count));
                            continue;
                        }
                        // This branch covers objects found only through errs2, mirroring the
                        // branch above with the panes swapped.
                        if (errs2 != null)
                        {
                            ErrorNode2 errorNode = new ErrorNode2(er2);
                            error2Nodes.Add(errorNode);
                            if (errs1.Count() > 0)
                                error1Nodes.Add(new ErrorNode2(errorNode.Fields.Count));
                        }
                    }
                    // Errors without an object are paired and diffed only when each side has
                    // exactly one. Otherwise they are appended unpaired after the object rows.
                    List<Err> errNoObj1 = errs1.Where(e => e.Obj == null).ToList();
                    List<Err> errNoObj2 = errs2.Where(e => e.Obj == null).ToList();
                    if (errNoObj1.Count == 1 && errNoObj2.Count == 1)
                    {
                        ErrDiff diff = errNoObj1[0].IsSameDiff(errNoObj2[0]);
                        error1Nodes.Add(new ErrorNode2(errNoObj1[0], diff));
                        error2Nodes.Add(new ErrorNode2(errNoObj2[0], diff));
                    }
                    else
                    {
                        foreach (Err err in errNoObj1)
                            error1Nodes.Add(new ErrorNode2(err));
                        foreach (Err err in errNoObj2)
                            error2Nodes.Add(new ErrorNode2(err));
                    }
                    Error1Nodes = error1Nodes;
                    Error2Nodes = error2Nodes;
                    #endregion
                    return;
                }
                // When the name exists only in map 2, every error of that name is shown, because
                // no HaveSame filtering applies, and map 1's pane and counters are cleared to
                // empty and zero.
                if (!error1.ContainsKey(title) && error2.ContainsKey(title))
                {
                    Error1Nodes = new List<ErrorNode2>();
                    List<ErrorNode2> nodes = new List<ErrorNode2>();
                    foreach (Err e in error2[title])
                    {
                        nodes.Add(new ErrorNode2(e));
                    }
                    Error2Nodes = nodes;
                    Count2 = error2[title].Count;
                    if (vldMap2.RealErrorCount.ContainsKey(title))
                        RealCount2 = vldMap2.RealErrorCount[title];
                    else
                        RealCount2 = Count2;
                    Count1 = 0;
                    RealCount1 = 0;
                    NotifyPropertyChanged("Title1");
                    NotifyPropertyChanged("Title2");
                    return;
                }

                // This is the mirror case for names that exist only in map 1.
                if (error1.ContainsKey(title) && !error2.ContainsKey(title))
                {
                    Error2Nodes = new List<ErrorNode2>();
                    List<ErrorNode2> nodes = new List<ErrorNode2>();
                    foreach (Err e in error1[title])
                    {
                        nodes.Add(new ErrorNode2(e));
                    }
                    Error1Nodes = nodes;
                    Count1 = error1[title].Count;
                    if (vldMap1.RealErrorCount.ContainsKey(title))
                        RealCount1 = vldMap1.RealErrorCount[title];
                    else
                        RealCount1 = Count1;
                    Count2 = 0;
                    RealCount2 = 0;
                    NotifyPropertyChanged("Title1");
                    NotifyPropertyChanged("Title2");
                }
            }
        }
        /// <summary>
        /// When true, UpdateNodes leaves the panes and counters unchanged.
        /// </summary>
        public bool AllNodes
        {
            get; set;
        }

        /// <summary>
        /// Set after a report dialog returns true, which disables ReportCommand for the rest of
        /// this view model's life.
        /// </summary>
        private bool reportCreated;
        #region Tree Nodes

        List<ErrorNode2> error1Nodes;
        public List<ErrorNode2> Error1Nodes
        {
            get { return error1Nodes; }
            set
            {
                error1Nodes = value;
                NotifyPropertyChanged();
            }
        }

        List<ErrorNode2> error2Nodes;
        public List<ErrorNode2> Error2Nodes
        {
            get { return error2Nodes; }
            set
            {
                error2Nodes = value;
                NotifyPropertyChanged();
            }
        }

        #endregion

        #region Command

        RelayCommand reportCommand;
        public RelayCommand ReportCommand
        {
            get
            {
                // The command is created on first access and then reused. It can run only if no
                // report has been made yet, both file names are non-empty, and Generate found
                // differences.
                return reportCommand ??
                    (reportCommand = new RelayCommand(obj =>
                    {
                        ReportWindow reportWindow = new ReportWindow(vldMap1.FileName, vldMap2.FileName, Comment);
                        if(reportWindow.ShowDialog() == true)
                            reportCreated = true;
                    },
                     (obj) => (!reportCreated)&&
                                vldMap1.FileName != string.Empty &&
                                vldMap2.FileName != string.Empty&&
                                diff
                     ));
            }
        }

        /// <summary>
        /// Joins each commented Title into one line of the form "Name No &lt;No&gt; :
        /// &lt;comment&gt;.", followed by a newline. Returns an empty string when no row has a
        /// comment.
        /// </summary>
        string Comment
        {
            get
            {
                string comment = string.Empty;
                foreach (Title t in Titles.Where(t => t.Comment != null))
                {
                    comment += t.Name + " No " + t.No + " : " + t.Comment + ".\n";
                }
                return comment;
            }
        }

        RelayCommand commentCommand;
        public RelayCommand CommentCommand
        {
            get
            {
                // Opens a CommentWindow for the Title passed as the parameter. Any other
                // parameter, or the placeholder row, leaves the command disabled.
                return commentCommand ??
                    (commentCommand = new RelayCommand(obj =>
                    {
                        Title title = obj as Title;
                        if (title == null)
                            return;
                        CommentWindow commentWindow = new CommentWindow(title);
                        commentWindow.ShowDialog();
                    },
                     (obj) =>
                     {
                         Title title = obj as Title;
                         if (title != null && title.Name != "Отличий нет")
                             return true;
                         else
                             return false;
                     }
                     ));
            }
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
