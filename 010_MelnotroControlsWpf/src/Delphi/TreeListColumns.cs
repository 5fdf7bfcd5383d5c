using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Controls;

namespace Melnotro.Controls.Wpf.Delphi
{
    /// <summary>
    /// A check-box column; the tree gives it the bool display and edit templates.
    /// </summary>
    [ComVisible(false)]
    public class TreeListCheckColumn : TreeListColumn, ITreeListCheckColumn
    {
        public TreeListCheckColumn()
        {
            ColumnType = EnumColumnType.Bool;
        }
    }

    /// <summary>
    /// A pick-list column: the cell is edited by choosing one of Items.
    /// </summary>
    [ComVisible(false)]
    public class TreeListPickColumn : TreeListColumn, ITreeListPickColumn
    {
        public TreeListPickColumn()
        {
            ColumnType = EnumColumnType.List;
        }

        public IList<string> Items { get; private set; } = new List<string>();

        /// <summary>
        /// Copies the host's strings, so later changes on the host side are not seen.
        /// </summary>
        public void SetItems(IStrings strings)
        {
            Items = strings == null ? new List<string>() : new TStrings(strings).ToList();
        }
    }

    /// <summary>
    /// Thrown when the tree's view is neither a TreeListView nor a TableView.
    /// </summary>
    public class UnknownTreeListViewType : Exception
    {
        public UnknownTreeListViewType() : base("Unknown tree list view type")
        {
        }
    }

    public static class CollectionIndexExtensions
    {
        public static bool IsValidIndex(this ICollection collection, int index)
        {
            return index >= 0 && index < collection.Count;
        }
    }
}
