/*
 * Represents a callout on a drawing page: its styling settings, plus a CalloutTargets object that
 * pairs each snap anchor with the CalloutSource describing that target's text. Each target is
 * mirrored by one CalloutTargetElementItem child, and setting TargetAnchors or Leader rebuilds
 * those children. While attached to a document, the item listens for bill-of-materials option
 * changes. When any source draws from a BOM item, it re-raises the TargetAnchors change so that
 * dependent text is refreshed. CalloutSource clamps its reference fractions to 0.05..0.95, and
 * Clone deep-copies the style objects and the target lists.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Converters;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class CalloutDocumentItem : ElementCollectionDocumentItem
    {
        /// <summary>
        /// Ten millimetres converted to pixels through PixelUnitFactors; it also seeds the initial
        /// border width and height below.
        /// </summary>
        public static double DefaultSize => PixelUnitFactors.MmToPx(10);

        #region Members

        private string prefix = "";

        private bool useDocumentFont;
        private Color textColor;
        private CalloutTargets targetAnchors;
        private CalloutElbowStyle elbowStyle;
        private double elbowLength;
        private CalloutElbowPosition elbowPosition;
        /// <summary>
        /// Auto-sizing starts on, and the manual border size starts at DefaultSize in both
        /// directions.
        /// </summary>
        private bool borderAutoSize = true;
        private double borderWidth = DefaultSize;
        private double borderHeight = DefaultSize;
        private Vector leader;

        private LineStyle lineStyle;
        private LineStyle borderLineStyle;
        private Color backgroundColor;
        private FontStyle fontStyle;
        private ArrowStyle arrowStyle;
        private CalloutSymbol symbol;
        private bool symbolContour;

        #endregion

        #region Ctor

        public CalloutDocumentItem(DrawingDocument document) : base(document)
        {
        }

        public CalloutDocumentItem(int id) : base(id)
        {
        }

        #endregion

        #region Properties

        protected override bool NeedTitle => false;

        /// <summary>
        /// Keeps the child count equal to TargetAnchors.Count in three steps: trim surplus children
        /// from the end, renumber the survivors with UpdateAll(index), then append new elements for
        /// the missing indices. Example: with 5 children and 3 anchors, two children are removed
        /// and indices 0..2 are updated. With 1 child and 3 anchors, index 0 is updated and
        /// children for 1 and 2 are added. The cast requires that every child is a
        /// CalloutTargetElementItem.
        /// </summary>
        public void UpdateAnchorElements()
        {
            if (TargetAnchors != null)
            {
                // Counts down from the last index while it is still at or past the anchor count,
                // removing the current last child on each pass.
                for (int i = (ChildrenCount - 1); i >= TargetAnchors.Count; i--)
                {
                    RemoveChild(Children.Last());
                }

                var index = 0;
                foreach (var element in Children.Select(x => (CalloutTargetElementItem)x))
                {
                    element.UpdateAll(index);
                    index++;
                }

                for (int i = index; i < TargetAnchors.Count; i++)
                {
                    var element = new CalloutTargetElementItem(this, i);
                    AddChild(element);
                }
            }
            else
            {
                // With no targets at all, every child element is dropped.
                ClearChildren();
            }
        }

        public CalloutTargets TargetAnchors
        {
            get
            {
                return targetAnchors;
            }
            // There is no equality check here, so every assignment, even of the same instance,
            // resyncs the children and raises the change. This lets callers publish in-place edits
            // to the targets.
            set
            {
                targetAnchors = value;
                UpdateAnchorElements();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Returns null when there are no targets. Otherwise CalloutTargets supplies a fresh
        /// default source for an index out of range.
        /// </summary>
        public CalloutSource GetSource(int index = 0)
        {
            return targetAnchors?.GetSource(index);
        }

        public CalloutElbowStyle ElbowStyle
        {
            get => elbowStyle;
            set
            {
                if (elbowStyle == value) return;
                elbowStyle = value;
                OnPropertyChanged();
            }
        }

        public double ElbowLength
        {
            get => elbowLength;
            set
            {
                if (elbowLength == value) return;
                elbowLength = value;
                OnPropertyChanged();
            }
        }

        public CalloutElbowPosition ElbowPosition
        {
            get => elbowPosition;
            set
            {
                if (elbowPosition == value) return;
                elbowPosition = value;
                OnPropertyChanged();
            }
        }

        public Vector Leader
        {
            get => leader;
            set
            {
                if (leader == value) return;
                leader = value;
                // A changed leader also resyncs the target children; an identical value returns
                // early without doing so.
                UpdateAnchorElements();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The getter passes the stored style through ActualizeLineStyle before handing it out; the
        /// setter stores the value only when it differs.
        /// </summary>
        public LineStyle LineStyle
        {
            get
            {
                ActualizeLineStyle(lineStyle);
                return lineStyle;
            }
            set
            {
                if (lineStyle == value) return;
                lineStyle = value;
                OnPropertyChanged();
            }
        }

        public LineStyle BorderLineStyle
        {
            get
            {
                ActualizeLineStyle(borderLineStyle);
                return borderLineStyle;
            }
            set
            {
                if (borderLineStyle == value) return;
                borderLineStyle = value;
                OnPropertyChanged();
            }
        }

        public Color BackgroundColor
        {
            get => backgroundColor;
            set
            {
                if (backgroundColor == value) return;
                backgroundColor = value;
                OnPropertyChanged();
            }
        }

        public bool UseDocumentFont
        {
            get => useDocumentFont;
            set
            {
                if (useDocumentFont == value) return;
                useDocumentFont = value;
                OnPropertyChanged();
            }
        }

        public FontStyle FontStyle
        {
            get => fontStyle;
            set
            {
                if (fontStyle == value) return;
                fontStyle = value;
                OnPropertyChanged();
            }
        }

        public Color TextColor
        {
            get => textColor;
            set
            {
                if (textColor == value) return;
                textColor = value;
                OnPropertyChanged();
            }
        }

        public ArrowStyle ArrowStyle
        {
            get => arrowStyle;
            set
            {
                if (arrowStyle == value) return;
                arrowStyle = value;
                OnPropertyChanged();
            }
        }

        public CalloutSymbol Symbol
        {
            get => symbol;
            set
            {
                if (symbol == value) return;
                symbol = value;
                OnPropertyChanged();
            }
        }

        public bool SymbolContour
        {
            get => symbolContour;
            set
            {
                if (symbolContour == value) return;
                symbolContour = value;
                OnPropertyChanged();
            }
        }

        public string Prefix
        {
            get => prefix;
            set
            {
                if (prefix == value) return;
                prefix = value;
                OnPropertyChanged();
            }
        }

        public bool BorderAutoSize
        {
            get => borderAutoSize;
            set
            {
                if (borderAutoSize == value) return;
                borderAutoSize = value;
                OnPropertyChanged();
            }
        }


        public double BorderWidth
        {
            get => borderWidth;
            set
            {
                if (borderWidth == value) return;
                borderWidth = value;
                OnPropertyChanged();
            }
        }

        public double BorderHeight
        {
            get => borderHeight;
            set
            {
                if (borderHeight == value) return;
                borderHeight = value;
                OnPropertyChanged();
            }
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Callout;

        #endregion

        #region Logic

        /// <summary>
        /// Builds the copy in the given document. Style objects are cloned through their own Clone
        /// methods, and TargetAnchors is cloned so the two callouts do not share lists. The
        /// initializer sets Leader before TargetAnchors, so the copy's children are first cleared
        /// (targets still null) and then rebuilt once TargetAnchors is assigned.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var callout = new CalloutDocumentItem(document)
            {
                ArrowStyle = ArrowStyle.Clone(),
                ElbowLength = ElbowLength,
                ElbowPosition = ElbowPosition,
                ElbowStyle = ElbowStyle,
                FontStyle = FontStyle.Clone(),
                Leader = Leader,
                LineStyle = LineStyle.Clone(),
                BorderLineStyle = BorderLineStyle.Clone(),
                BackgroundColor = BackgroundColor,
                UseDocumentFont = UseDocumentFont,
                TextColor = TextColor,
                Symbol = Symbol,
                SymbolContour = SymbolContour,
                TargetAnchors = TargetAnchors?.Clone(),
                Prefix = Prefix,
                BorderAutoSize = BorderAutoSize,
                BorderWidth = BorderWidth,
                BorderHeight = BorderHeight
            };
            return callout;
        }

        /// <summary>
        /// Detaches from the current document's bill-of-materials logic before the base switches
        /// documents. Paired with OnDocumentChanged, this keeps the handler attached only to the
        /// document the item currently belongs to.
        /// </summary>
        protected override void OnDocumentChanging()
        {
            if (Document != null)
            {
                Document.BoardData.BillOfMaterialsLogic.OptionsChanged -= BillOfMaterialsLogic_OptionsChanged;
            }

            base.OnDocumentChanging();
        }

        protected override void OnDocumentChanged()
        {
            // Base runs first so that Document already refers to the new document when the
            // subscription is made.
            base.OnDocumentChanged();

            if (Document != null)
            {
                Document.BoardData.BillOfMaterialsLogic.OptionsChanged +=
                    BillOfMaterialsLogic_OptionsChanged;
            }
        }

        /// <summary>
        /// Raises a TargetAnchors change only if at least one source has SourceType BomItem;
        /// callouts without BOM sources ignore option changes.
        /// </summary>
        private void BillOfMaterialsLogic_OptionsChanged(object sender, EventArgs e)
        {
            if (TargetAnchors?.Sources?.Any(s => s.SourceType == CalloutSourceType.BomItem) == true)
            {
                OnPropertyChanged(nameof(TargetAnchors));
            }

        }

        /// <summary>
        /// True when any anchor's AnchorType is Snap; false when there are no targets or no snapped
        /// anchors.
        /// </summary>
        public override bool IsSnappedItem()
        {
            return targetAnchors?.Anchors.Any(x => x.AnchorType == SnapAnchorType.Snap) == true;
        }

        /// <summary>
        /// Handlers receive the index and the text by reference, so they can replace the text that
        /// GetSourceText returns.
        /// </summary>
        public event GetTargetAnchorTextHandler OnGetTargetAnchorText;

        /// <summary>
        /// Starts from the source's CustomText and lets each subscribed handler overwrite it; with
        /// no handlers, the custom text is returned unchanged. An out-of-range index yields a
        /// default source, whose CustomText is null because the constructor does not set it.
        /// </summary>
        public string GetSourceText(int index)
        {
            var text = TargetAnchors.GetSource(index).CustomText;
            OnGetTargetAnchorText?.Invoke(this, index, ref text);
            return text;
        }
        #endregion
    }

    /// <summary>
    /// Per-target settings for one callout anchor: what the text comes from, the border style, the
    /// above/below texts, and three reference fractions along the border line.
    /// </summary>
    public class CalloutSource : ICloneable
    {
        /// <summary>
        /// By default, the reference point for the anchors is centered on the border line.
        /// </summary>
        public const double DefaultReference = 0.5;

        public CalloutSourceType SourceType { get; set; }

        public ReferenceBorderStyle BorderStyle { get; set; }

        public string CustomText { get; set; }

        public string NoteElementId { get; set; }

        public BomColumn ComponentParameter { get; set; }

        public string TextAboveLine { get; set; }

        public string TextBelowLine { get; set; }


        private double symbolReference = DefaultReference;
        /// <summary>
        /// Stored through CheckRefRange: setting 1.2 keeps 0.95, setting -0.3 keeps 0.05, and 0.5
        /// is unchanged. The field initializer bypasses the clamp but is already in range.
        /// </summary>
        public double SymbolReference
        {
            get { return symbolReference; }
            set { this.symbolReference = CheckRefRange(value); }
        }

        private double textAboveReference = DefaultReference;
        public double TextAboveReference
        {
            get { return textAboveReference; }
            set { this.textAboveReference = CheckRefRange(value); }
        }

        private double textBelowReference = DefaultReference;
        public double TextBelowReference
        {
            get { return textBelowReference; }
            set { this.textBelowReference = CheckRefRange(value); }
        }

        /// <summary>
        /// Both line texts start empty and the component parameter defaults to the designator BOM
        /// column; CustomText is left null.
        /// </summary>
        public CalloutSource()
        {
            TextAboveLine = string.Empty;
            TextBelowLine = string.Empty;
            ComponentParameter = new BomColumn(BomColumnType.Designator);
        }

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone copies every field, so the reference-typed ComponentParameter is
        /// replaced with its own Clone() result instead of sharing the original's instance.
        /// </summary>
        public CalloutSource Clone()
        {
            var item = (CalloutSource)MemberwiseClone();
            item.ComponentParameter = ComponentParameter?.Clone();

            return item;
        }

        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region logic

        /// <summary>
        /// Applying Min then Max clamps the value into [0.05, 0.95].
        /// </summary>
        private double CheckRefRange(double value)
        {
            value = Math.Min(value, 0.95);
            value = Math.Max(value, 0.05);
            return value;
        }

        #endregion
    }

    /// <summary>
    /// Holds two parallel lists in which anchors[i] pairs with sources[i]. AddAnchor and RemoveAt
    /// change both together so their lengths stay equal, and Count reports the anchor list's
    /// length.
    /// </summary>
    public class CalloutTargets
    {
        private readonly System.Collections.Generic.List<CalloutSource> sources = new();
        private readonly System.Collections.Generic.List<SnapAnchor> anchors = new();

        /// <summary>
        /// An index out of range returns a new default SnapAnchor that is not stored, so edits to
        /// it are not kept; GetSource behaves the same way.
        /// </summary>
        public SnapAnchor GetAnchor(int index = 0)
        {
            return index >= 0 && index < anchors.Count ? anchors[index] : new SnapAnchor();
        }
        public CalloutSource GetSource(int index = 0)
        {
            return index >= 0 && index < sources.Count ? sources[index] : new CalloutSource();
        }

        /// <summary>
        /// Replaces an existing entry only; the List indexer throws ArgumentOutOfRangeException for
        /// an index outside the list.
        /// </summary>
        public void SetAnchor(int index, SnapAnchor anchor)
        {
            anchors[index] = anchor;
        }
        public void SetSource(int index, CalloutSource source)
        {
            sources[index] = source;
        }

        public void AddAnchor(SnapAnchor anchor, CalloutSource source)
        {
            anchors.Add(anchor);
            sources.Add(source);
        }
        public void RemoveAt(int index)
        {
            anchors.RemoveAt(index);
            sources.RemoveAt(index);
        }
        /// <summary>
        /// Scans from the end and removes only the highest-index anchor that Equals the argument,
        /// together with its source. If nothing matches, nothing changes.
        /// </summary>
        public void Remove(SnapAnchor anchor)
        {
            for (int i = anchors.Count -1; i >= 0; i--)
            {
                if (anchor.Equals(anchors[i]))
                {
                    RemoveAt(i);
                    break;
                }
            }
        }

        public int Count => anchors.Count;

        /// <summary>
        /// Both properties expose the internal lists directly as sequences, so enumeration reflects
        /// later changes.
        /// </summary>
        public System.Collections.Generic.IEnumerable<SnapAnchor> Anchors => anchors;
        public System.Collections.Generic.IEnumerable<CalloutSource> Sources => sources;

        /// <summary>
        /// Copies pair by pair, cloning each anchor and each source, so the result shares no
        /// elements with this instance.
        /// </summary>
        public CalloutTargets Clone()
        {
            var item = new CalloutTargets();

            for (var index = 0; index < anchors.Count; index++)
            {
                item.AddAnchor(GetAnchor(index).Clone(), GetSource(index).Clone());
            }
            return item;
        }
    }
}
