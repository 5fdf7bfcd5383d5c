/*
 * A drill-drawing view item that shows a board with a chosen layer pair, side, location, rotation,
 * scale and line style. Its settings are captured and restored through the nested State class:
 * GetState snapshots the view, SetState writes a snapshot back, and Clone uses the pair to copy a
 * view into another document. Property setters skip equal values and otherwise raise a change
 * notification. Field defaults come from State.Default.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using LayerType = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.LayerType;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView
{
    public class DrillViewView : BoardViewBase
    {
        #region Public data

        // Default constructor
        public DrillViewView(DrawingDocument document) : base(document)
        {
            // Set local view defaults
            Scale = State.Default.Scale.Clone();
        }

        // Deserializer constructor
        public DrillViewView(int id) : base(id)
        {
            // Set local view defaults
            Scale = State.Default.Scale.Clone();
        }

        /// <summary>
        /// Base internal data is applied first, then each view property through its setter, so each
        /// changed property raises its own notification; BoardLineStyle, Scale and LayerPair are
        /// taken through Clone, and the other fields are assigned directly.
        /// </summary>
        public void SetState(State state)
        {
            SetInternalData(state.BaseInternalData);

            TextColor = state.TextColor;
            ViewSide = state.ViewSide;
            BoardLineStyle = state.BoardLineStyle.Clone();

            Location = state.Location;
            Rotation = state.Rotation;
            Scale = state.Scale.Clone();
            LayerPair = state.LayerPair.Clone();
        }

        public State GetState()
        {
            return new State(this);
        }

        #endregion

        #region Base overrides

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BoardDrillView;

        #endregion

        #region DrillView parameters

        private DrillLayerPair layerPair;
        public DrillLayerPair LayerPair
        {
            get { return layerPair; }
            set
            {
                // Assigning a value that compares equal with == returns without a notification.
                if (layerPair == value)
                    return;

                layerPair = value;
                OnPropertyChanged(nameof(LayerPair));
            }
        }

        public class State
        {
            /// <summary>
            /// Builds the defaults: top view side, black board line with dash preset 0 and
            /// thickness preset 2, location at the origin, Ccw0 rotation and Scale(1, 1); TextColor
            /// and LayerPair are not set and keep their type defaults.
            /// </summary>
            public State()
            {
                BaseInternalData = ElementCollectionDocumentItem.InternalData.GetDefaultData();
                BaseInternalData.Title.Title = "Drill Drawing View (Scale =\u200bViewScale)";

                ViewSide = ViewSide.Top;

                BoardLineStyle = new LineStyle
                {
                    Color = System.Windows.Media.Colors.Black,
                    DashPatternPresetId = 0,
                    ThicknessPresetId = 2
                };
                Location = new Point(0, 0);
                Rotation = OrthogonalRotation.Ccw0;
                Scale = new Scale(1, 1);
            }
            /// <summary>
            /// Snapshot of a live view; the base data comes from GetInternalData, and the line
            /// style, scale and layer pair are taken through Clone.
            /// </summary>
            public State(DrillViewView item)
            {
                BaseInternalData = item.GetInternalData();
                ViewSide = item.ViewSide;
                TextColor = item.TextColor;
                BoardLineStyle = item.BoardLineStyle.Clone();
                Location = item.Location;
                Rotation = item.Rotation;
                Scale = item.Scale.Clone();
                LayerPair = item.LayerPair.Clone();
            }

            public ElementCollectionDocumentItem.InternalData BaseInternalData { get; }
            public ViewSide ViewSide { get; private set; }
            public System.Windows.Media.Color TextColor { get; private set; }
            public LineStyle BoardLineStyle { get; private set; }

            public Point Location { get; private set; }
            public OrthogonalRotation Rotation { get; private set; }
            public Scale Scale { get; private set; }
            public DrillLayerPair LayerPair { get; private set; }

            /// <summary>
            /// Shared default snapshot, read by the constructors and the field initializers below,
            /// so its values are the starting point of every new view.
            /// </summary>
            public static readonly State Default = new State();
        }

        #endregion

        #region Methods

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var clone = new DrillViewView(document);

            // State is applied before CopyFrom, so for any member both touch, CopyFrom's value is
            // the one that stays.
            clone.SetState(GetState());
            clone.CopyFrom(this);

            return clone;
        }

        /// <summary>Gets the bounds for a given view side (Top or Bottom).</summary>
        public override Rect GetViewSideBounds()
        {
            // Top and Bottom both return BoardBoundsTop from the document's assembly information;
            // any other ViewSide throws.
            switch (ViewSide)
            {
                case ViewSide.Top:
                case ViewSide.Bottom:
                    return Document.BoardAssemblyInformation.BoardBoundsTop;
                default:
                    throw new Exception();
            }
        }

        #endregion

        public static bool LayerPairEquals(Tuple<LayerType, LayerType> l, Tuple<LayerType, LayerType> r)
        {
            // Example: two nulls give true, one null gives false, and two tuples are compared item
            // by item through Tuple.Equals.
            var leftNull = l == null;
            var rightNull = r == null;
            if (leftNull && rightNull)
                return true;

            if (leftNull != rightNull)
                return false;

            return l.Equals(r);
        }

        #region Properties

        private System.Windows.Media.Color textColor = State.Default.TextColor;

        public System.Windows.Media.Color TextColor
        {
            get { return textColor; }
            set
            {
                if (textColor == value)
                    return;

                textColor = value;
                OnPropertyChanged(nameof(TextColor));
            }
        }


        private ViewSide viewSide = State.Default.ViewSide;

        public ViewSide ViewSide
        {
            get { return viewSide; }
            set
            {
                if (viewSide == value)
                    return;

                viewSide = value;
                OnPropertyChanged(nameof(ViewSide));
            }

        }

        private LineStyle boardLineStyle = State.Default.BoardLineStyle.Clone();

        public LineStyle BoardLineStyle
        {
            get
            {
                // ActualizeLineStyle runs on every read, before the stored instance is returned.
                ActualizeLineStyle(boardLineStyle);
                return boardLineStyle;
            }
            set
            {
                if (boardLineStyle == value)
                    return;

                boardLineStyle = value;
                OnPropertyChanged(nameof(BoardLineStyle));

            }
        }

        #endregion
    }
}
