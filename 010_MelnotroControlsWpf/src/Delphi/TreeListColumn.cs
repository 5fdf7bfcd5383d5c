/*
 * Column type for the grid that exposes ITreeListColumn through getter and setter methods. Methods
 * that depend on the column's position resolve the owning TreeList through GetParent, which throws
 * when the column is not attached. Some setters throw or do nothing, so callers have to use the
 * owner's insert and remove operations instead.
 */
using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Controls;
using System.Windows;

namespace Melnotro.Controls.Wpf.Delphi
{
    /// <summary>
    /// Hidden from COM, so callers reach it only through the ITreeListColumn interface.
    /// </summary>
    [ComVisible(false)]
    public class TreeListColumn : DevExpress.Xpf.Grid.GridColumn, ITreeListColumn
    {
        /// <summary>
        /// The setter is protected, so only this class and subclasses choose the column kind.
        /// </summary>
        public EnumColumnType ColumnType { get; protected set; }

        /// <summary>
        /// Index lookups, band lookups and Free all go through here, so every one of them throws
        /// InvalidOperationException while Parent is not a TreeList.
        /// </summary>
        protected TreeList GetParent()
        {
            var par = Parent as TreeList;
            if (par == null)
            {
                throw new InvalidOperationException("Column operation is not supported: parent is not assigned");
            }
            return par;
        }

        #region ITreeListColumn Members

        /// <summary>
        /// The position comes from the owner's Columns collection at the time of the call.
        /// </summary>
        public int GetIndex()
        {
            return GetParent().Columns.IndexOf(this);
        }
        /// <summary>
        /// Always throws, because order is set only through the owner's InsertColumn.
        /// </summary>
        public void SetIndex(int index)
        {
            throw new InvalidOperationException("Column index cannot be changed, use InsertColumn instead");
        }

        public string GetName() { return Name; }
        public void SetName(string value) { Name = value; }

        public bool GetVisible() { return Visible; }
        public void SetVisible(bool value) { Visible = value; }

        public string GetCaption() { return Header as string; }
        public void SetCaption(string value) { Header = value; }

        /// <summary>
        /// The double width is truncated by the cast, so 120.7 returns 120.
        /// </summary>
        public int GetWidth() { return (int)Width; }
        public void SetWidth(int value) { Width = value; }

        /// <summary>
        /// Looks up ParentBand in the owner's Bands collection, which links this column to a band
        /// index.
        /// </summary>
        public int GetBandIndex() { return GetParent().Bands.IndexOf(ParentBand as DevExpress.Xpf.Grid.GridControlBand); }

        /// <summary>
        /// Always throws, so a column keeps the band it was created in.
        /// </summary>
        public void SetBandIndex(int index)
        {
            throw new InvalidOperationException("Column band index cannot be changed");
        }

        /// <summary>
        /// Left and Stretch map to 0 and Right to 1. Center and any other value fall to the default
        /// and also give 0, so a centred column reads back as 0.
        /// </summary>
        public int GetAlignment()
        {
            switch (ActualHorizontalContentAlignment)
            {
                case HorizontalAlignment.Left:
                case HorizontalAlignment.Stretch:
                    return 0;

                case HorizontalAlignment.Right:
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Vertical alignment is not stored: the getter always returns 0 and the setter discards
        /// its value.
        /// </summary>
        public int GetVertAlignment() { return 0; }
        public void SetVertAlignment(int value) { }

        /// <summary>
        /// Ascending maps to csUp and Descending to csDown; None or anything else maps to csNone.
        /// </summary>
        public TdxTreeListColumnSort GetSorted()
        {
            switch (SortOrder)
            {
                case DevExpress.Data.ColumnSortOrder.Ascending:
                    return TdxTreeListColumnSort.csUp;
                case DevExpress.Data.ColumnSortOrder.Descending:
                    return TdxTreeListColumnSort.csDown;
                default:
                    return TdxTreeListColumnSort.csNone;
            }
        }

        /// <summary>
        /// Reverse of GetSorted: csUp gives Ascending, csDown gives Descending, and csNone gives
        /// None.
        /// </summary>
        public void SetSorted(TdxTreeListColumnSort value)
        {
            SortOrder = value == TdxTreeListColumnSort.csUp ? DevExpress.Data.ColumnSortOrder.Ascending
                : value == TdxTreeListColumnSort.csDown ? DevExpress.Data.ColumnSortOrder.Descending
                : DevExpress.Data.ColumnSortOrder.None;
        }
        
        #endregion

        #region Internal Members

        /// <summary>
        /// The index is read before RemoveColumn runs, so it still points at this column; an
        /// unattached column throws here.
        /// </summary>
        public void Free()
        {
            GetParent().RemoveColumn(GetIndex());
        }
        #endregion
    }
}
