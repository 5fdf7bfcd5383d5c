/*
 * Holds one row of a TreeList: per-column values, child nodes, an opaque data pointer and image
 * indices. Expansion, focus, selection, visibility, position and level are not stored here. The
 * node asks its Owner, which finds the grid node whose content is this object through
 * GetNodeByContent. When Owner.OnGetStringValue is set, SetData and UpdateStringValues replace
 * every value slot with a NodeValueCallbackWrapper. ForceDataUpdate then expects every slot to
 * hold such a wrapper. SetGrayedOut raises PropertyChanged so that bindings on IsHidden refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces;
using Melnotro.Controls.Wpf.Delphi.Common;
using DevExpress.Xpf.Grid;
using System.ComponentModel;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Controls;

namespace Melnotro.Controls.Wpf.Delphi
{
    /// <summary>
    /// Hidden from COM, so callers reach it only through ITreeListNode.
    /// </summary>
    [ComVisible(false)]
    public class TreeListNode : INotifyPropertyChanged, ITreeListNode
    {
        /// <summary>
        /// Opaque user pointer: it is only stored and returned here, and nothing in this class
        /// frees it.
        /// </summary>
        private IntPtr data;
        /// <summary>
        /// -1 means no image; the Image property looks this key up in the owner's default image
        /// list.
        /// </summary>
        private int imageIndex = -1;
        private int selectedImageIndex = -1;
        /// <summary>
        /// BindingList raises list-change notifications, so adding, removing or clearing children
        /// is seen by anything bound to it.
        /// </summary>
        public BindingList<TreeListNode> Children { get; set; }
        public NodeValues Values { get; set; }
        public TreeList Owner { get; internal set; }
        public bool IsHidden { get; set; }

        /// <summary>
        /// size sets the number of value slots, so valid column indices run from 0 to size - 1.
        /// </summary>
        public TreeListNode(int size, TreeList owner)
        {
            Values = new NodeValues(size);
            Children = new BindingList<TreeListNode>();
            Owner = owner;
        }

        /// <summary>
        /// Out-of-range indices throw ArgumentOutOfRangeException instead of reaching the indexer.
        /// </summary>
        public object GetValue(int columnIndex)
        {
            if (!Values.IsValidIndex(columnIndex))
            {
                throw new ArgumentOutOfRangeException(string.Format("value index = {0}", columnIndex));
            }

            return Values[columnIndex];
        }

        /// <summary>
        /// Stores value.ToString(), so an int 5 is kept as "5"; a null value throws on the ToString
        /// call.
        /// </summary>
        public void SetValue(int columnIndex, object value)
        {
            if (!Values.IsValidIndex(columnIndex))
            {
                throw new ArgumentOutOfRangeException(string.Format("value index = {0}", columnIndex));
            }
            Values[columnIndex] = value.ToString();
        }

        /// <summary>
        /// Returns null when the slot does not hold a string, for example once UpdateStringValues
        /// has put a NodeValueCallbackWrapper there.
        /// </summary>
        public string GetString(int columnIndex)
        {
            if (!Values.IsValidIndex(columnIndex))
            {
                throw new ArgumentOutOfRangeException(string.Format("string index = {0}", columnIndex));
            }

            return Values[columnIndex] as string;
        }

        public void SetString(int columnIndex, string value)
        {
            if (!Values.IsValidIndex(columnIndex))
            {
                throw new ArgumentOutOfRangeException(string.Format("string index = {0}", columnIndex));
            }

            Values[columnIndex] = value;
        }

        /// <summary>
        /// Meant for use after UpdateStringValues. Any slot holding a plain string or null throws
        /// ArgumentNullException, and slots before it have already been refreshed.
        /// </summary>
        public void ForceDataUpdate()
        {
            if (Values != null)
            {
                foreach (var value in Values)
                {
                    var wrapper = value as NodeValueCallbackWrapper;
                    if (wrapper != null)
                        wrapper.ForceDataUpdate();
                    else
                    {
                        throw new ArgumentNullException("NodeValueCallbackWrapper value cannot be null");
                    }
                }
            }
        }

        /// <summary>
        /// Expansion state lives in the owner's grid, not in this object.
        /// </summary>
        public bool GetExpanded()
        {
            return Owner.GetIsNodeExpanded(this);
        }

        public void SetExpanded(bool v)
        {
            Owner.SetIsNodeExpanded(this, v);
        }

        public void DeleteChildren()
        {
            Children.Clear();
        }

        public ITreeListNode GetChild(int index)
        {
            return Children[index];
        }

        /// <summary>
        /// Returns null both when the grid has no node for this content and when the node is
        /// top-level. Free uses that null to choose the top-level delete path.
        /// </summary>
        public ITreeListNode GetParent()
        {
            var node = Owner.GetNodeByContent(this);
            if (node == null || node.ParentNode == null)
                return null;
            return node.ParentNode.Content as ITreeListNode;
        }

        /// <summary>
        /// Gives the position among siblings: inside the parent's Nodes, or inside the owner's
        /// top-level nodes for a root. This needs the node to be present in the grid.
        /// </summary>
        public int GetIndex()
        {
            var node = Owner.GetNodeByContent(this);
            return node.ParentNode != null
                ? node.ParentNode.Nodes.IndexOf(node)
                : Owner.GetNodes().IndexOf(node);
        }

        /// <summary>
        /// recursive expands the whole subtree through ExpandAll; otherwise only this node opens.
        /// </summary>
        public void Expand(bool recursive)
        {
            var node = Owner.GetNodeByContent(this);
            if (recursive)
                node.ExpandAll();
            else
                node.IsExpanded = true;
        }

        /// <summary>
        /// Level is read from the grid node, with the depth as the grid counts it.
        /// </summary>
        public int GetLevel()
        {
            return Owner.GetNodeByContent(this).Level;
        }

        /// <summary>
        /// Frees this tree node, and all its children
        /// </summary>
        public void Free()
        {
            // With no parent, the owner removes the node from its top level; otherwise the parent
            // drops it from its Children.
            var parent = GetParent();
            if (parent == null)
                Owner.DeleteTopLevelNode(this);
            else
            {
                parent.DeleteChild(this);
            }
        }

        /// <summary>
        /// BindingList.Remove leaves the list unchanged when the item is not one of its children.
        /// </summary>
        public void DeleteChild(ITreeListNode item)
        {
            Children.Remove(item as TreeListNode);
        }

        /// <summary>
        /// Compares references against the direct parent only, not against grandparents.
        /// </summary>
        public bool HasAsParent(ITreeListNode item)
        {
            return (GetParent() == item);
        }

        /// <summary>
        /// Enumerable.Count on this list uses its Count property, so the result is the number of
        /// direct children.
        /// </summary>
        public int GetCount()
        {
            return Children.Count();
        }

        public bool GetFocused()
        {
            return Owner.IsNodeFocused(this);
        }

        public void SetFocused(bool value)
        {
            Owner.SetFocusedState(this, value);
        }

        public bool GetSelected()
        {
            return Owner.IsNodeSelected(this);
        }

        public void SetSelected(bool value)
        {
            Owner.SetSelectedState(this, value);
        }

        public IntPtr GetData()
        {
            return data;
        }

        /// <summary>
        /// Sets associated user data with the item. Consider the memory management.
        /// </summary>
        public void SetData(IntPtr value)
        {
            // The wrappers are rebuilt only when there is at least one value slot and the owner
            // has a string callback, so set the callback before calling SetData.
            data = value;
            if (Values.Any() && Owner.OnGetStringValue != null)
                UpdateStringValues();
        }

        public bool GetIsVisible()
        {
            return Owner.GetIsVisible(this);
        }

        public void SetIsVisible(bool value)
        {
            Owner.SetIsVisible(this, value);
        }

        /// <summary>
        /// Image indices are only stored and returned; they are checked against no image list here.
        /// </summary>
        public int GetImageIndex()
        {
            return imageIndex;
        }

        public void SetImageIndex(int v)
        {
            imageIndex = v;
        }

        public int GetSelectedImageIndex()
        {
            return selectedImageIndex;
        }

        public void SetSelectedImageIndex(int v)
        {
            selectedImageIndex = v;
        }

        /// <summary>
        /// Gets or sets the image index in the image list.
        /// </summary>
        public int ImageIndex
        {
            // Delegates to GetImageIndex, so the property and the method always agree.
            get
            {
                return GetImageIndex();
            }
            set
            {
                SetImageIndex(value);
            }
        }

        /// <summary>
        /// Gets or sets the bitmap from the defaul image list.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapImage Image
        {
            // Returns null if the owner, its default list or that list's Items is missing, or if
            // no entry has the current imageIndex key, such as the default -1.
            get
            {
                System.Windows.Media.Imaging.BitmapImage i;
                if (Owner != null && Owner.DefaultImageList != null && Owner.DefaultImageList.Items != null &&
                    Owner.DefaultImageList.Items.TryGetValue(imageIndex, out i))
                {
                    return i;
                }

                return null;
            }
        }

        /// <summary>
        /// The owner creates the child, so its value count and Owner come from the TreeList.
        /// </summary>
        public ITreeListNode AddChild()
        {
            return Owner.AddChild(this);
        }

        /// <summary>
        /// The absolute index is the row handle the owner reports for this node.
        /// </summary>
        public int GetAbsoluteIndex()
        {
            return Owner.GetRowHandleForNode(this);
        }

        /// <summary>
        /// Grayed out and IsHidden are the same flag.
        /// </summary>
        public bool GetGrayedOut()
        {
            return IsHidden;
        }

        public void SetGrayedOut(bool value)
        {
            // The event fires only on a real change, and the handler is copied to a local first so
            // it cannot turn null between the check and the call.
            if (IsHidden != value)
            {
                IsHidden = value;
                PropertyChangedEventHandler pc = PropertyChanged;
                if (pc != null)
                    pc(this, new PropertyChangedEventArgs("IsHidden"));
            }
        }

        /// <summary>
        /// GetOwner returns the owner as the ITreeList interface; GetOwnerAsObject returns the same
        /// Owner as the concrete TreeList.
        /// </summary>
        public ITreeList GetOwner()
        {
            return Owner;
        }

        public TreeList GetOwnerAsObject()
        {
            return Owner;
        }

        /// <summary>
        /// Each slot is replaced by a wrapper bound to this node and its own index. With 3 columns,
        /// indices 0, 1 and 2 each get a wrapper, and the strings stored before are discarded.
        /// </summary>
        internal void UpdateStringValues()
        {
            if (Owner.OnGetStringValue != null)
                for (int i = 0; i < Values.Count; i++)
                    Values[i] = new NodeValueCallbackWrapper(this, i);
        }

        /// <summary>
        /// Raised only by SetGrayedOut, with the property name IsHidden.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
