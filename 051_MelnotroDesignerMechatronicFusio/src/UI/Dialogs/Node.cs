/*
 * Tree node view model for the save dialog. Each settable property raises change notification
 * through SetProperty, and Children holds subfolder nodes added by the dialog's view model. Model
 * links back to the host IFusionNode when the node was built from one.
 */
using System.Collections.ObjectModel;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.UI.Dialogs
{
    public class Node : ViewModelBase
    {
        private string name;
        private Node parent;
        private FusionNodeType type;
        /// <summary>
        /// The dialog creates nodes read from the host with this set to true, and its delete
        /// command is disabled for such nodes.
        /// </summary>
        private bool isOld;
        private bool isSelected;

        public Node()
        {
        }

        public Node(string name, Node parent, FusionNodeType type, bool isOld = false)
        {
            Name = name;
            Parent = parent;
            Type = type;
            IsOld = isOld;
        }

        /// <summary>
        /// Copies name and type from the host node and keeps it in Model so its child folders can
        /// be loaded later; nodes built by the other constructors leave Model null.
        /// </summary>
        public Node(IFusionNode node, Node parent, bool isOld = false)
        {
            Name = node.Name;
            Parent = parent;
            Type = node.NodeType;
            IsOld = isOld;
            Model = node;
        }


        public IFusionNode Model { get; set; }

        public ObservableCollection<Node> Children { get; set; } = new ObservableCollection<Node>();

        public ObservableCollection<Node> Files { get; set; } = new ObservableCollection<Node>();

        public bool IsOld
        {
            get
            {
                return isOld;
            }

            set
            {
                SetProperty(ref isOld, value);
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                SetProperty(ref name, value);
            }
        }

        public Node Parent
        {
            get
            {
                return parent;
            }

            set
            {
                SetProperty(ref parent, value);
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set { SetProperty(ref isSelected, value); }
        }

        public FusionNodeType Type
        {
            get
            {
                return type;
            }

            set
            {
                SetProperty(ref type, value);
            }
        }
        /// <summary>
        /// Plain auto-property without change notification. It is set once a node's child folders
        /// have been added, so selecting the node again does not start another load.
        /// </summary>
        public bool IsLoaded { get; set; }
    }
}
