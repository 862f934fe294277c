/*
 * Sets up a side-by-side comparison of two VldMap results by exposing each map's FileNode.Groups
 * as its own bindable tree list. The constructor assigns both maps through their private property
 * setters. Each setter copies the group list into Group1Nodes or Group2Nodes, and those setters
 * raise PropertyChanged, so a bound view refreshes whenever a map is replaced.
 */
using ENCExpert.Model;
using ENCExpert.XmlToTree;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ENCExpert.ViewModel
{
    internal class CompareViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Assigning through the properties rather than the fields is what fills the two group
        /// lists; writing the fields directly would leave Group1Nodes and Group2Nodes null.
        /// </summary>
        public CompareViewModel(VldMap vldMap1, VldMap vldMap2)
        {
            VldMap1 = vldMap1;
            VldMap2 = vldMap2;
        }

        #region VldMaps

        VldMap vldMap1;
        VldMap VldMap1
        {
            get { return vldMap1; }
            set
            {
                vldMap1 = value;
                // Each map must have a non-null FileNode here, because its Groups list is read as
                // soon as the map is assigned.
                Group1Nodes = vldMap1.FileNode.Groups;
            }
        }

        VldMap vldMap2;
        VldMap VldMap2
        {
            get { return vldMap2; }
            set
            {
                vldMap2 = value;
                Group2Nodes = vldMap2.FileNode.Groups;
            }
        }

        public string Title
        {
            // The heading uses the first map's Name but the second map's FileName.
            get { return "Сравнение " + VldMap1.Name + " и " + VldMap2.FileName; }
        }

        #endregion

        #region Tree

        List<GroupNode> group1Nodes;
        public List<GroupNode> Group1Nodes
        {
            get { return group1Nodes; }
            set
            {
                group1Nodes = value;
                NotifyPropertyChanged();
            }
        }

        List<GroupNode> group2Nodes;
        public List<GroupNode> Group2Nodes
        {
            get { return group2Nodes; }
            set
            {
                group2Nodes = value;
                NotifyPropertyChanged();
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
