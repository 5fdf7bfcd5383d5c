/*
 * Represents a board-linked table item listing a board's transmission lines. It keeps column
 * definitions, an optional set of visible line ids, and separate caption and row styling, and each
 * setter raises a property change when its value changes. ProcessItemUpdated reconciles the
 * visible line ids with the lines in the board's layer stack: it drops ids the board no longer has
 * and clears the set when the board has no lines. Clone copies the unit settings, columns, styles,
 * placement and internal data into a new table in the target document.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using Melnotro.Designer.PcbDrawing.Properties;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class TransmissionLineTable : BoardDataDocumentItem, IUnitsProperties, ICommandUnitsProperties, ILocation, INotifyPropertyChanged
    {
        #region Members

        private HorizontalAlignment horizontalAlignment;
        private bool captionUseDocumentFont = true;
        private bool rowsUseDocumentFont = true;
        /// <summary>
        /// Starts as an empty array, and the setter turns null into an empty array, so Columns is
        /// never null.
        /// </summary>
        private TransmissionLineColumn[] columns = new TransmissionLineColumn[0];
        /// <summary>
        /// Null until set; ProcessItemUpdated skips all pruning while it is null.
        /// </summary>
        private ICollection<int> visibleLines;
        /// <summary>
        /// Both row colours start as Silver, so alternating rows look identical until one of them
        /// is changed.
        /// </summary>
        private Color evenRowColor = Colors.Silver;
        private Color oddRowColor = Colors.Silver;
        private LineStyle lineStyle = new() { Color = Colors.Black };
        private Color captionTextColor = Colors.Black;
        private Color rowsTextColor = Colors.Black;
        private FontStyle captionFontStyle = new("Arial", 14);
        private FontStyle rowsFontStyle = new("Arial", 14);
        private VerticalAlignment verticalAlignment = VerticalAlignment.Bottom;

        #endregion

        #region Ctor

        public TransmissionLineTable(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
        {
        }

        public TransmissionLineTable(int id) : base(id)
        {
        }

        #endregion

        #region Properties

        public TransmissionLineColumn[] Columns
        {
            get => columns;
            set
            {
                // Skips the update when the new array holds an equal sequence (element Equals, in
                // order). A null value is never skipped: it is stored as an empty array.
                // VisibleColumns is notified too because it is derived from the columns.
                if (value != null && Columns.SequenceEqual(value)) return;
                columns = value ?? new TransmissionLineColumn[0];
                OnPropertyChanged();
                OnPropertyChanged(nameof(VisibleColumns));
            }
        }

        /// <summary>
        /// Recomputed on each enumeration: only columns with Visible set, sorted by Order. Because
        /// OrderBy is stable, columns with equal Order keep their array order.
        /// </summary>
        public IEnumerable<TransmissionLineColumn> VisibleColumns => columns.Where(x => x.Visible).OrderBy(x => x.Order);

        public Color EvenRowColor
        {
            get => evenRowColor;
            set
            {
                if (evenRowColor == value) return;
                evenRowColor = value;
                OnPropertyChanged();
            }
        }

        public Color OddRowColor
        {
            get => oddRowColor;
            set
            {
                if (oddRowColor == value) return;
                oddRowColor = value;
                OnPropertyChanged();
            }
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.TransmissionLineTable;

        public LineStyle LineStyle
        {
            get
            {
                ActualizeLineStyle(lineStyle);
                return lineStyle;
            }
            set
            {
                // When a style is stored, it is compared with Equals through the LineStyle getter,
                // which first runs ActualizeLineStyle. When nothing is stored, the update is
                // skipped only for a null value.
                if (lineStyle != null ? LineStyle.Equals(value) : value == null) return;
                lineStyle = value;
                OnPropertyChanged();
            }
        }

        public ICollection<int> VisibleLines
        {
            get => visibleLines;
            set
            {
                // Skips the update when Helper.SequenceEqual reports the old and new collections
                // equal; otherwise the passed collection itself is stored.
                if (Helper.SequenceEqual(VisibleLines, value)) return;
                visibleLines = value;
                OnPropertyChanged();
            }
        }

        public Color CaptionTextColor
        {
            get => captionTextColor;
            set
            {
                if (captionTextColor == value) return;
                captionTextColor = value;
                OnPropertyChanged();
            }
        }

        public Color RowsTextColor
        {
            get => rowsTextColor;
            set
            {
                if (rowsTextColor == value) return;
                rowsTextColor = value;
                OnPropertyChanged();
            }
        }

        public bool CaptionUseDocumentFont
        {
            get => captionUseDocumentFont;
            set
            {
                if (value == captionUseDocumentFont) return;
                captionUseDocumentFont = value;
                OnPropertyChanged();
            }
        }

        public bool RowsUseDocumentFont
        {
            get => rowsUseDocumentFont;
            set
            {
                if (value == rowsUseDocumentFont) return;
                rowsUseDocumentFont = value;
                OnPropertyChanged();
            }
        }

        public FontStyle CaptionFontStyle
        {
            get => captionFontStyle;
            set
            {
                // Uses the same null-aware equality as LineStyle; RowsFontStyle below repeats it.
                if (captionFontStyle != null ? captionFontStyle.Equals(value) : value == null) return;
                captionFontStyle = value;
                OnPropertyChanged();
            }
        }

        public FontStyle RowsFontStyle
        {
            get => rowsFontStyle;
            set
            {
                if (rowsFontStyle != null ? rowsFontStyle.Equals(value) : value == null) return;
                rowsFontStyle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unit settings go in through the initializer. The columns, fonts and line style are
        /// cloned element by element, and VisibleLines is copied into a new List so the copy can be
        /// edited independently. Internal data is transferred last with
        /// SetInternalData(GetInternalData()).
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var newItem = new TransmissionLineTable(document)
            {
                ShowUnitNames = ShowUnitNames,
                Units = Units,
                UseDocumentUnits = UseDocumentUnits,
                ValuePrecision = ValuePrecision,
                ShowDualUnits = ShowDualUnits,
                DualUnits = DualUnits,
                UseDocumentDualUnits = UseDocumentDualUnits,
                DualValuePrecision = DualValuePrecision
            };

            // Copy/paste default
            newItem.Columns = Columns.Select(x => x.Clone()).ToArray();
            newItem.Location = Location;
            newItem.CaptionFontStyle = CaptionFontStyle.Clone();
            newItem.RowsFontStyle = RowsFontStyle.Clone();
            newItem.EvenRowColor = EvenRowColor;
            newItem.OddRowColor = OddRowColor;
            newItem.LineStyle = LineStyle.Clone();
            newItem.CaptionUseDocumentFont = CaptionUseDocumentFont;
            newItem.RowsUseDocumentFont = RowsUseDocumentFont;
            newItem.CaptionTextColor = CaptionTextColor;
            newItem.RowsTextColor = RowsTextColor;
            newItem.VisibleLines = VisibleLines?.ToList();
            newItem.Size = Size;
            newItem.HorizontalAlignment = HorizontalAlignment;
            newItem.VerticalAlignment = VerticalAlignment;

            newItem.SetInternalData(GetInternalData());
            return newItem;
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get => horizontalAlignment;
            // Unlike most setters here, there is no equality check, so every assignment raises a
            // change; VerticalAlignment behaves the same way.
            set
            {
                horizontalAlignment = value;
                OnPropertyChanged();
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get => verticalAlignment;
            set
            {
                verticalAlignment = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Logic

        /// <summary>
        /// Runs the base update first, then prunes VisibleLines. Example: visible ids {1, 4, 7} on
        /// a board whose HasLine accepts 1 and 7 become [1, 7], raising a change. If every id is
        /// found, the collection is left untouched and no event fires.
        /// </summary>
        public override void ProcessItemUpdated(IPreferencesService preferencesService)
        {
            base.ProcessItemUpdated(preferencesService);

            if (VisibleLines == null) return;

            // A missing board, layer stack, transmission line set or line array counts as zero
            // lines, just as an empty array does.
            if ((BoardData?.LayerStack?.TransmissionLines?.Lines?.Length ?? 0) == 0)
            {
                // If it has no source lines, clear visible lines
                VisibleLines = null;
                return;
            }

            var visibleLines = new List<int>();
            var allFound = true;
            foreach (var visibleLine in VisibleLines)
            {
                if (BoardData.LayerStack.TransmissionLines.HasLine(visibleLine))
                {
                    visibleLines.Add(visibleLine);
                }
                else
                {
                    allFound = false;
                }
            }

            // Reassigns only when something was dropped, so an unchanged set causes no property
            // change notification.
            if (!allFound) VisibleLines = visibleLines;
        }

        #endregion
    }
}
