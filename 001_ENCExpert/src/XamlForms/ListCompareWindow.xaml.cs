/*
 * Shows the same two VldMap trees as a list plus a tree through ListCompareViewModel, and gives
 * every loaded list or tree item its own Copy command binding. Copying a list row takes the Title
 * in its data context. Copying a tree node takes its header and handles only the ErrorNode2 and
 * ErrorFieldNode2 types.
 */
using ENCExpert.Model;
using ENCExpert.ViewModel;
using ENCExpert.XmlToTree;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ENCExpert.XamlForms
{
    /// <summary>
    /// Interaction logic for ListCompareWindow.xaml
    /// </summary>
    public partial class ListCompareWindow : Window
    {
        public ListCompareWindow(Map map, string vldFileName)
        {
            InitializeComponent();

            var treeMap = new VldMap(map);
            var treeMap2 = new VldMap(vldFileName);
            DataContext = new ListCompareViewModel(treeMap, treeMap2);
        }

        protected void ListViewItemLoaded(object sender, EventArgs e)
        {
            if (sender is ListViewItem)
            {
                ListViewItem item = sender as ListViewItem;
                // Items that already carry a binding are skipped, since Loaded may fire more than
                // once for the same container.
                if (item.CommandBindings.Count == 0)
                {
                    var commandBinding1 = new CommandBinding
                    {
                        Command = ApplicationCommands.Copy
                    };
                    commandBinding1.Executed += ListViewCopyCmdBinding_Executed;
                    commandBinding1.CanExecute += ListViewCopyCmdBinding_CanExecute;

                    item.CommandBindings.Add(commandBinding1);
                }
            }
        }

        private void ListViewCopyCmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Each row's data context is expected to be a Title. Its fields are joined with single
            // spaces, so No 3, Name "Buoy" and Ref "R1" give "3 Buoy R1". A null field adds
            // nothing, but its separating space remains.
            var a = ((e.OriginalSource as ListViewItem).DataContext as Title);
            string s = a.No + " " + a.Name + " " + a.Ref;
            if (s == null) return;

            Clipboard.SetText(s);
        }

        private void ListViewCopyCmdBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The binding lives on the item itself, so the sender is that item and Copy is
            // enabled.
            e.CanExecute = false;
            if (sender is ListViewItem)
            {
                e.CanExecute = true;
            }
        }



        protected void TreeViewItemLoaded(object sender, EventArgs e)
        {
            if (sender is TreeViewItem item)
            {
                if (item.CommandBindings.Count == 0)
                {
                    var commandBinding1 = new CommandBinding
                    {
                        Command = ApplicationCommands.Copy
                    };
                    commandBinding1.Executed += TreeViewCopyCmdBinding_Executed;
                    commandBinding1.CanExecute += TreeViewCopyCmdBinding_CanExecute;

                    item.CommandBindings.Add(commandBinding1);
                }
            }
        }

        private void TreeViewCopyCmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Only a level 4 ErrorNode2 (its Message) or a level 5 ErrorFieldNode2 (Title, " : ",
            // Message) yields text. Any other header copies an empty string.
            var a = (object)((e.OriginalSource as TreeViewItem).Header);
            string s = string.Empty;
            if (a == null) return;

            if (a is ErrorNode2)
            {
                if ((a as ErrorNode2).Level == 4)
                {
                    s = (a as ErrorNode2).Message ?? "";
                }
            }
            else if (a is ErrorFieldNode2 nodef)
            {
                if (nodef.Level == 5)
                {
                    s = nodef.Title + " : " + nodef.Message;
                }
            }
            if (s == null) return;

            Clipboard.SetText(s);
        }

        private void TreeViewCopyCmdBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            if (sender is TreeViewItem)
            {
                e.CanExecute = true;
            }
        }
    }
}
