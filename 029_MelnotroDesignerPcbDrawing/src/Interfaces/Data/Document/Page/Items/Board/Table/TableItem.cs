/*
 * Defines a table drawing item: a rectangle on a page with a row count, column count, column
 * widths, cell padding, line, colour and font styles, and a collection of child elements that
 * starts with a linked-text child keyed "Title". The nested State class is a snapshot of all these
 * settings, and its shared Default instance seeds the field initializers of every new item.
 * GetState takes a snapshot, SetState writes one back, and Clone chains the two onto a fresh item.
 * Add and remove events from the inner element collection are forwarded as the item's own events,
 * along with a change notice for Children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table
{
    public sealed class TableItem : RectangleDocumentItem, IElementItemCollectionDocumentItem
    {
        /// <summary>
        /// Snapshot of a table's settings. Its properties have non-public setters, so a State can
        /// only be filled by one of its constructors.
        /// </summary>
        public class State
        {
            /// <summary>
            /// Builds the factory defaults: a 6 by 6 grid of 100-wide columns with 3-unit padding,
            /// black lines, black text and a single linked-text child titled "Table".
            /// </summary>
            public State()
            {
                var _linkedTextInternalData = LinkedTextElementItem.LinkedTextInternalData.GetLinkedTextDefaultData();
                _linkedTextInternalData.FontStyle = new FontStyle(@"Arial",14);
                _linkedTextInternalData.Title = "Table";
                ChildrenInternalDatas = new IInternalData[] { _linkedTextInternalData };

                Rect = new Rect();
                TextFont = new FontStyle
                {
                    FamilyName = @"Arial",
                    Size = 14,
                    Decorations = FontDecorationFlags.None,
                };
                LineStyle = new LineStyle
                {
                    Color = Colors.Black,
                    ThicknessPresetId = 1,
                    DashPatternPresetId = 0
                };
                InnerLineStyle = LineStyle.Clone();
                CellBackgroundColor = Color.FromRgb(230, 230, 219);
                UseDocumentFont = false;
                TextColor = Colors.Black;
                RowsCount = 6;
                ColumnsCount = 6;
                ColumnWidth = 100;
                // Derived from ColumnWidth and ColumnsCount as they stand here, so changing either
                // default without recomputing this leaves the width string out of step with them.
                ColumnWidthsAsString = GridLengthHelper.ConvertToString(new GridLength(ColumnWidth), ColumnsCount);
                Payload = string.Empty;
                CellPaddingVertical = 3;
                CellPaddingHorizontal = 3;
                HorizontalTextAlignment = TextAlignment.Left;
            }

            /// <summary>
            /// Copies a live item. Styles are cloned, so later edits to the item's style objects do
            /// not reach this snapshot.
            /// </summary>
            public State(TableItem source)
            {
                // ToArray fixes the child data list at the moment of the snapshot, so adding or
                // removing children afterwards does not change it.
                ChildrenInternalDatas = source.Children.Select(elementItem=>elementItem.GetInternalData()).ToArray();
                Rect = source.Rect;
                TextFont = source.TextFont.Clone();
                LineStyle = source.LineStyle.Clone();
                InnerLineStyle = source.InnerLineStyle.Clone();
                CellBackgroundColor = source.CellBackgroundColor;
                UseDocumentFont = source.UseDocumentFont;
                TextColor = source.TextColor;
                RowsCount = source.RowsCount;
                ColumnsCount = source.ColumnsCount;
                ColumnWidthsAsString = source.ColumnWidthsAsString;
                Payload = source.Payload;
                ColumnWidth = source.ColumnWidth;
                CellPaddingVertical = source.CellPaddingVertical;
                CellPaddingHorizontal = source.CellPaddingHorizontal;
                HorizontalTextAlignment = source.HorizontalTextAlignment;
            }
            /// <summary>
            /// First linked-text entry among the child data, or null when there is none. SetState
            /// passes this value, and only this one, back to the item.
            /// </summary>
            public LinkedTextElementItem.LinkedTextInternalData Title => ChildrenInternalDatas.OfType<LinkedTextElementItem.LinkedTextInternalData>().FirstOrDefault();

            public IEnumerable<IInternalData> ChildrenInternalDatas { get; }

            public Rect Rect { get; private set; }

            public FontStyle TextFont { get; private set; }

            public LineStyle LineStyle { get; private set; }

            public Color CellBackgroundColor { get; private set; }

            public bool UseDocumentFont { get; private set; }

            public Color TextColor { get; private set; }

            [Obsolete]
            public bool IsShowFooter { get; private set; }

            public string Payload { get; private set; }

            public int ColumnsCount { get; private set; }

            public int RowsCount { get; private set; }

            public string ColumnWidthsAsString { get; private set; }

            public double ColumnWidth { get; private set; }

            public double CellPaddingVertical { get; private set; }

            public double CellPaddingHorizontal { get; private set; }

            public LineStyle InnerLineStyle { get; internal set; }

            public TextAlignment? HorizontalTextAlignment { get; internal set; }

            /// <summary>
            /// Shared by every field initializer in TableItem below. The reference-typed values are
            /// cloned there so that no item ever changes this shared instance.
            /// </summary>
            public static readonly State Default = new State();
        }

        #region Members
        /// <summary>
        /// Raised with this table as the sender, not the inner collection. See
        /// ElementsElementAdded.
        /// </summary>
        public event Action<IElementItemCollection, IElementItem> ChildAdded;
        public event Action<IElementItemCollection, IElementItem> ChildRemoved;
        #endregion

        private ElementItemCollection elements;
        public string Payload { get; internal set; }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Table;

        private FontStyle textFont = State.Default.TextFont.Clone();
        private bool useDocumentFont = State.Default.UseDocumentFont;
        private Color cellBackgroundColor = State.Default.CellBackgroundColor;
        private Color textColor = State.Default.TextColor;
        private double cellPaddingVertical = State.Default.CellPaddingVertical;
        private double cellPaddingHorizontal = State.Default.CellPaddingHorizontal;
        private double columnWidth = State.Default.ColumnWidth;
        /// <summary>
        /// Each item gets its own copy of the Default style.
        /// </summary>
        private LineStyle innerLineStyle = State.Default.InnerLineStyle.Clone();
        private TextAlignment? horizontalTextAlignment = State.Default.HorizontalTextAlignment;

        /// <summary>
        /// Sets up a fully formed item: cloned default line styles, no fill, the document's font
        /// and a "Title" child.
        /// </summary>
        public TableItem(DrawingDocument document) : base(document)
        {
            LineStyle = State.Default.LineStyle.Clone();
            InnerLineStyle = State.Default.InnerLineStyle.Clone();
            FillStyle = null;
            TextFont = document.DocumentOptions.FontStyle;
            elements = new ElementItemCollection(this);
            // The title is added before Initialize hooks the collection events, so no ChildAdded
            // event or Children change notice is raised for it.
            AddChild(new LinkedTextElementItem("Title"));
            Initialize();
        }

        /// <summary>
        /// Builds an item from an id only. No Title child is added, so Title yields no element
        /// until one is added under that key, and SetState depends on it.
        /// </summary>
        public TableItem(int id) : base(id)
        {
            Payload = string.Empty;
            elements = new ElementItemCollection(this);
            Initialize();
        }

        /// <summary>
        /// Subscribes to the collection's add and remove events. Both constructors call this after
        /// creating the collection.
        /// </summary>
        private void Initialize()
        {
            elements.ChildAdded += ElementsElementAdded;
            elements.ChildRemoved += ElementsElementRemoved;
        }

        /// <summary>
        /// Unhooks and disposes the collection, then clears the field, so a second call does
        /// nothing. After this, any member that goes through the collection fails on the null
        /// field.
        /// </summary>
        public void Dispose()
        {
            if (elements != null)
            {
                elements.ChildAdded -= ElementsElementAdded;
                elements.ChildRemoved -= ElementsElementRemoved;
                elements.Dispose();
                elements = null;
            }
        }

        /// <summary>
        /// The clone is built with the document constructor, so it has its own Title child before
        /// SetState copies the title data and every setting into it.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var clone = new TableItem(document);
            clone.SetState(GetState());
            return clone;
        }

        public State GetState()
        {
            return new State(this);
        }

        /// <summary>
        /// Restores a snapshot. Styles and the font are cloned, so the same State, including
        /// State.Default, can be applied to many items without sharing mutable objects. Of the
        /// child data, only Title is applied, and other entries are ignored.
        /// </summary>
        public void SetState(State state)
        {
            // Needs an existing "Title" child; otherwise Title is null or not a
            // LinkedTextElementItem and this call fails.
            Title.SetInternalData(state.Title);
            Rect = state.Rect;
            LineStyle = state.LineStyle.Clone();
            InnerLineStyle = state.InnerLineStyle.Clone();
            CellBackgroundColor = state.CellBackgroundColor;
            UseDocumentFont = state.UseDocumentFont;
            TextFont = state.TextFont.Clone();
            TextColor = state.TextColor;
            ColumnsCount = state.ColumnsCount;
            ColumnWidthsAsString = state.ColumnWidthsAsString;
            RowsCount = state.RowsCount;
            Payload = state.Payload;
            ColumnWidth = state.ColumnWidth;
            CellPaddingVertical = state.CellPaddingVertical;
            CellPaddingHorizontal = state.CellPaddingHorizontal;
            HorizontalTextAlignment = state.HorizontalTextAlignment;
        }

        public Color CellBackgroundColor
        {
            get
            {
                return cellBackgroundColor;
            }
            set
            {
                Set(ref cellBackgroundColor, value, nameof(CellBackgroundColor));
            }
        }

        public Color TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                Set(ref textColor, value, nameof(TextColor));
            }
        }

        public bool UseDocumentFont
        {
            get
            {
                return useDocumentFont;
            }
            set
            {
                Set(ref useDocumentFont, value, nameof(UseDocumentFont));
            }
        }

        /// <summary>
        /// Unlike the properties that use Set, this setter compares with FontStyle's == and raises
        /// the change notice for TextFont only when the value differs.
        /// </summary>
        public FontStyle TextFont
        {
            get
            {
                return textFont;
            }
            set
            {
                if (textFont == value)
                {
                    return;
                }
                textFont = value;
                OnPropertyChanged(nameof(TextFont));
            }
        }

        /// <summary>
        /// ColumnsCount, RowsCount and ColumnWidthsAsString are plain auto-properties and raise no
        /// property-change notice when set.
        /// </summary>
        public int ColumnsCount { get; set; }

        public int RowsCount { get; set; }

        public string ColumnWidthsAsString { get; set; }

        /// <summary>
        /// Every read runs ActualizeLineStyle on the stored instance before returning it, so
        /// callers get the same object after that call has acted on it.
        /// </summary>
        public LineStyle InnerLineStyle
        {
            get
            {
                ActualizeLineStyle(innerLineStyle);
                return innerLineStyle;
            }
            set
            {
                Set(ref innerLineStyle, value, nameof(InnerLineStyle));
            }
        }
        public double ColumnWidth
        {
            get { return columnWidth; }
            set { Set(ref columnWidth, value, nameof(ColumnWidth)); }
        }
        public double CellPaddingVertical
        {
            get { return cellPaddingVertical; }
            set { Set(ref cellPaddingVertical, value, nameof(CellPaddingVertical)); }
        }

        public double CellPaddingHorizontal
        {
            get { return cellPaddingHorizontal; }
            set { Set(ref cellPaddingHorizontal, value, nameof(CellPaddingHorizontal)); }
        }

        /// <summary>
        /// Nullable: a null alignment is allowed and is stored and copied like any other value.
        /// </summary>
        public TextAlignment? HorizontalTextAlignment
        {
            get { return horizontalTextAlignment; }
            set { Set(ref horizontalTextAlignment, value, nameof(HorizontalTextAlignment)); }
        }

        internal object Tag { get; set; }

        #region IElementItemCollectionDocumentItem
        /// <summary>
        /// A live view from the inner collection, not a copy. It throws once Dispose has cleared
        /// the collection.
        /// </summary>
        public IEnumerable<IElementItem> Children => elements.Children;

        public void AddChild(IElementItem item)
        {
            elements.AddChild(item);
        }

        public void RemoveChild(IElementItem item)
        {
            elements.RemoveChild(item);
        }

        public bool ContainsChild(IElementItem item)
        {
            return elements.ContainsChild(item);
        }

        public int ChildrenCount => elements.ChildrenCount;

        public void ClearChildren()
        {
            elements.ClearChildren();
        }
        #endregion

        #region INamedRetriver
        /// <summary>
        /// Looks up a child by its key. Title uses this with the key "Title".
        /// </summary>
        public IElementItem this[string key] => elements[key];
        #endregion

        /// <summary>
        /// Re-raises the add event with this table as the sender and then signals that Children
        /// changed, so listeners bound to the table see changes made through AddChild and
        /// ClearChildren.
        /// </summary>
        private void ElementsElementAdded(IElementItemCollection arg1, IElementItem item)
        {
            ChildAdded?.Invoke(this, item);
            OnPropertyChanged(nameof(Children));
        }

        /// <summary>
        /// Mirror of ElementsElementAdded for removals.
        /// </summary>
        private void ElementsElementRemoved(IElementItemCollection arg1, IElementItem item)
        {
            ChildRemoved?.Invoke(this, item);
            OnPropertyChanged(nameof(Children));
        }
        /// <summary>
        /// Null when the child under "Title" is not a LinkedTextElementItem.
        /// </summary>
        public LinkedTextElementItem Title => this[@"Title"] as LinkedTextElementItem;
    }
}
