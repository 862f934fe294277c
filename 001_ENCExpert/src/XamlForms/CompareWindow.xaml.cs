/*
 * Shows a comparison of two VldMap trees, one built from a loaded Map and one read from a .vld
 * file, through a CompareViewModel set as the data context. Each tree item, once loaded, gets its
 * own Copy command binding. Executing Copy puts text chosen by the node's type and level on the
 * clipboard.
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
    /// Interaction logic for CompareWindow.xaml
    /// </summary>
    public partial class CompareWindow : Window
    {
        public CompareWindow(Map map, string vldFileName)
        {
            InitializeComponent();

            // Both trees are built before the view model, which receives the Map-based tree first
            // and the file-based one second.
            var treeMap = new VldMap(map);
            var treeMap2 = new VldMap(vldFileName);
            DataContext = new CompareViewModel(treeMap, treeMap2);
        }

        protected void ItemLoaded(object sender, EventArgs e)
        {
            if (sender is TreeViewItem item)
            {
                // Loaded can fire again for the same item when it re-enters the visual tree, so
                // checking for existing bindings keeps one Copy binding per item.
                if (item.CommandBindings.Count == 0)
                {
                    var commandBinding1 = new CommandBinding
                    {
                        Command = ApplicationCommands.Copy
                    };
                    commandBinding1.Executed += CopyCmdBinding_Executed;
                    commandBinding1.CanExecute += CopyCmdBinding_CanExecute;

                    item.CommandBindings.Add(commandBinding1);
                }
            }
        }

        private void CopyCmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // In a data-bound tree the header holds the node object itself. A level 1 GroupNode
            // with InfoTitle "Depth" and InfoText "5" gives "Depth : 5". Any unmatched type or
            // level leaves s empty, so an empty string is copied.
            var a = (object)((e.OriginalSource as TreeViewItem).Header);
            string s = string.Empty;
            if (a == null) return;

            if (a is GroupNode)
            {
                if ((a as GroupNode).Level == 1)
                {
                    s = (a as GroupNode).InfoTitle + " : " + (a as GroupNode).InfoText;
                }
                else if ((a as GroupNode).Level == 2)
                {
                    s = (a as GroupNode).Text ?? "";
                }
            }
            else if (a is TitleNode)
            {
                if ((a as TitleNode).Level == 3)
                {
                    s = (a as TitleNode).Text ?? "";
                }
            }
            else if (a is ErrorNode)
            {
                if ((a as ErrorNode).Level == 4)
                {
                    s = (a as ErrorNode).Message ?? "";
                }
            }
            else if (a is ErrorFieldNode nodef)
            {
                if (nodef.Level == 5)
                {
                    s = nodef.Title + " : " + nodef.Text;
                }
            }
            if (s == null) return;

            Clipboard.SetText(s);
        }

        private void CopyCmdBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            if (sender is TreeViewItem)
            {
                e.CanExecute = true;
            }
        }
    }
}
