/*
 * Code-behind for the main window: it attaches a Copy command binding to each loaded list and tree
 * item, trims the toolbar's template, and expands the tree on selection when a shared view-model
 * flag asks for it. List rows copy the name of their Map. Tree nodes copy text picked by node type
 * and level, using the same scheme as the compare window plus file nodes and error object text.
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
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        protected void ListViewItemLoaded(object sender, EventArgs e)
        {
            if (sender is ListViewItem)
            {
                ListViewItem item = sender as ListViewItem;
                // Only one binding is added per container. Loaded can be raised again for an item
                // that is re-attached, and without this check Copy handlers would pile up.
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
            // Row data is expected to be a Map, and a null Name is copied as an empty string.
            var a = ((e.OriginalSource as ListViewItem).DataContext as Map).Name ?? "";
            if (a == null) return;

            Clipboard.SetText(a);
        }

        private void ListViewCopyCmdBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            if (sender is ListViewItem)
            {
                e.CanExecute = true;
            }
        }

        private void ToolBar_Loaded(object sender, RoutedEventArgs e)
        {
            var toolBar = sender as ToolBar;
            // FindName looks up named parts of the toolbar's control template, and each result is
            // checked because a template without that part returns null. Collapsing the overflow
            // grid hides the overflow area, and a zero Thickness removes the main panel border's
            // margin.
            var overflowGrid = toolBar.Template.FindName("OverflowGrid", toolBar) as FrameworkElement;
            if (overflowGrid != null)
            {
                overflowGrid.Visibility = Visibility.Collapsed;
            }

            var mainPanelBorder = toolBar.Template.FindName("MainPanelBorder", toolBar) as FrameworkElement;
            if (mainPanelBorder != null)
            {
                mainPanelBorder.Margin = new Thickness();
            }
        }

        private void TreeViewItem_Selected(object sender, RoutedEventArgs e)
        {
            TreeView tree = e.OriginalSource as TreeView;
            object item = tree.SelectedItem;
            // IsTreeExpand is a static flag on ProgressViewModel. When it is set, each top-level
            // item's container is fully expanded. ContainerFromItem gives null for items whose
            // containers are not generated yet, and those items are skipped.
            if (ProgressViewModel.IsTreeExpand == true)
            {
                foreach (var node in tree.Items)
                {
                    (tree.ItemContainerGenerator.ContainerFromItem(node) as TreeViewItem)?.ExpandSubtree();
                }
            }
            // Marking the event handled stops the routed selection event from bubbling further to
            // ancestor elements.
            e.Handled = true;
        }

        protected void TreeViewItemLoaded(object sender, EventArgs e)
        {
            if (sender is TreeViewItem)
            {
                TreeViewItem item = sender as TreeViewItem;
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
            var a = (object)((e.OriginalSource as TreeViewItem).Header);
            string s = string.Empty;
            if (a == null) return;

            // FileNode is checked first and copies its FileName at any level. A level 4 ErrorNode
            // copies ErrorObjectText, " : " and Message, so "Buoy" and "bad depth" give "Buoy :
            // bad depth". Unmatched types or levels copy an empty string.
            if (a is FileNode)
            {
                s = (a as FileNode).FileName ?? "";
            }
            else if (a is GroupNode)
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
                    s = (a as ErrorNode).ErrorObjectText + " : " + (a as ErrorNode).Message;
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
