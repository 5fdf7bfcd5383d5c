/*
 * Defines a board drill-view drawing item that stores a text color, a drill layer pair, a view
 * side and a board line style, alongside location, rotation and scale. The properties declared
 * here raise a change notification only when the assigned value differs. The nested State type
 * snapshots all of these values plus the base internal data. GetState builds a snapshot from the
 * view, and SetState writes one back through the property setters. Clone chains the two, and
 * bounds for both supported view sides come from the board outline.
 */
using System;
using Melnotro.Designer.PcbDrawing.Converters;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;
using Color = System.Windows.Media.Color;
using Colors = System.Windows.Media.Colors;

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView
{
    public class DrillViewView : BoardViewBase
    {
        /// <summary>
        /// The default State's constructor never assigns TextColor, so new views start with the
        /// Color struct's default value.
        /// </summary>
        private Color textColor = State.Default.TextColor;
        public Color TextColor
        {
            get => textColor;
            set
            {
                if (textColor == value)
                    return;

                textColor = value;
                OnPropertyChanged(nameof(TextColor));
            }
        }

        #region LayerPair

        /// <summary>
        /// Two nulls count as equal and one null as unequal. Otherwise Tuple equality compares by
        /// component, so two distinct tuples holding the same two LayerType values return true.
        /// </summary>
        public static bool LayerPairEquals(
            Tuple<LayerType, LayerType> l, Tuple<LayerType, LayerType> r)
        {
            var lNull = l == null;
            var rNull = r == null;

            if (lNull && rNull) return true;
            if (lNull != rNull) return false;

            return l!.Equals(r!);
        }

        private DrillLayerPair layerPair;
        public DrillLayerPair LayerPair
        {
            get => layerPair;
            set
            {
                if (layerPair == value)
                    return;

                layerPair = value;
                OnPropertyChanged(nameof(LayerPair));
            }
        }
        #endregion
        #region ViewSide
        private ViewSide viewSide = State.Default.ViewSide;
        public ViewSide ViewSide
        {
            get => viewSide;
            set
            {
                if (viewSide == value)
                    return;

                viewSide = value;
                OnPropertyChanged(nameof(ViewSide));
            }
        }
        #endregion

        #region BoardLineStyle
        /// <summary>
        /// Takes a Clone() of the shared default's style rather than holding the default object
        /// itself.
        /// </summary>
        private LineStyle boardLineStyle = State.Default.BoardLineStyle.Clone();
        public LineStyle BoardLineStyle
        {
            get
            {
                // Every read first passes the stored style to ActualizeLineStyle, so callers,
                // including State's copying constructor, receive the style after that call.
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

        public DrillViewView(DrawingDocument document,
            IPcbBoardReference? boardReference = null) : base(document, boardReference)
        {
            // Both constructors give the view a cloned default scale instead of the shared
            // State.Default.Scale instance.
            Scale = State.Default.Scale.Clone();
        }
        
        public DrillViewView(int id) : base(id)
        {
            Scale = State.Default.Scale.Clone();
        }

        /// <summary>
        /// Base internal data is applied before the individual properties. A null LayerPair in the
        /// snapshot stays null because of the null-conditional Clone.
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
            LayerPair = state.LayerPair?.Clone();
        }

        public State GetState() => new State(this);

        public class State
        {
            /// <summary>
            /// Shared snapshot read by the field initializers and constructors above, so its values
            /// are the starting point for every new view.
            /// </summary>
            public static readonly State Default = new State();

            public State()
            {
                ViewSide = ViewSide.Top;
                BaseInternalData = InternalData.GetDefaultData();
                BaseInternalData.Title.Title = "Drill Drawing View (Scale =ViewScale)";
                BoardLineStyle = new LineStyle
                {
                    Color = Colors.Black,
                    DashPatternPresetId = 0,
                    ThicknessPresetId = 2,
                };
                Location = new System.Windows.Point(x: 0, y: 0);
                Rotation = OrthogonalRotation.Ccw0;
                Scale = new Scale(1, 1);
            }

            /// <summary>
            /// Captures a view's current values. Style, scale and layer pair are cloned into the
            /// snapshot.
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
                LayerPair = item.LayerPair?.Clone();
            }


            public InternalData BaseInternalData { get; }
            public ViewSide ViewSide { get; private set; }
            public Color TextColor { get; private set; }
            public LineStyle BoardLineStyle { get; private set; }
            public System.Windows.Point Location { get; private set; }
            public OrthogonalRotation Rotation { get; private set; }
            public Scale Scale { get; private set; }
            public DrillLayerPair LayerPair { get; private set; }
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BoardDrillView;

        public override DrawingDocumentItem Clone(DrawingDocument? document, CloneTarget target)
        {
            // The document argument is passed with a null-forgiving operator, even though the
            // parameter is nullable.
            var res = new DrillViewView(document!);
            res.SetState(GetState());

            // CopyFrom runs after SetState, so anything it copies is applied on top of the
            // restored snapshot.
            res.CopyFrom(this);

            return res;
        }
        public override System.Windows.Rect GetViewSideBounds()
        {
            // Switches on the backing field, not the ViewSide property.
            switch (viewSide)
            {
                case ViewSide.Top:
                case ViewSide.Bottom:
                    {
                        // Top and Bottom share the same outline bounds. DefaultRect is used when
                        // Assembly or its bounds are null.
                        return BoardData.Assembly?.BoardOutlineBounds ?? DefaultRect;
                    }
                default:
                    {
                        // Any ViewSide value other than Top or Bottom throws a plain Exception.
                        throw new Exception();
                    }
            }
        }
    }
}
