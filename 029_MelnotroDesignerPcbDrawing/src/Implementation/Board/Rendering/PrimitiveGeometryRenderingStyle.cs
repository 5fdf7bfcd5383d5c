using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    /// <summary>
    /// Immutable except for PolygonFillMode and StrictMaskGeometry; the With-style methods rebuild
    /// a new value and copy StrictMaskGeometry explicitly because the constructor leaves it false.
    /// </summary>
    internal struct PrimitiveGeometryRenderingStyle
    {
        public readonly PrimitiveRenderingMode RenderingMode { get; }
        public readonly LineStyle SimplifiedDrawingLineStyle { get; }

        /// <summary>
        /// The color of the object in drawing only based modes.
        /// </summary>
        public readonly Color FullDrawingColor { get; }
        public readonly Color BackgroundColor { get; }

        /// <summary>
        /// The outer or filled color when in rendering mode. Does not apply to drawing modes.
        /// </summary>
        public readonly Color RenderingModeColor { get; }

        public readonly MaskRenderingStrategy MaskStrategy { get; }

        /// <summary>
        /// Convenience flag for the mask inverted style of rendering
        /// </summary>
        public bool MaskInverted => MaskStrategy is not MaskRenderingStrategy.None;

        /// <summary>
        /// Combination of MaskInverted and the polygon fill mode if backround is not filled
        /// </summary>
        public bool MaskInvertedWithNonFilledBackground => MaskInverted && PolygonFillMode != BoardFabricationViewPolygonFillMode.Filled;

        public readonly BoardFabricationViewDrawingMode DrawingMode { get; }

        //The polygon fill mode will get forced to outline mode if the drawing mode does not allow rendering mode rendering.
        private BoardFabricationViewPolygonFillMode polygonFillMode = BoardFabricationViewPolygonFillMode.Filled;
        public BoardFabricationViewPolygonFillMode PolygonFillMode
        {
            get
            {
                // CopperCutout only fills in Full drawing mode; in every other drawing mode
                // it reports Outline whatever was stored.
                if (DrawingMode != BoardFabricationViewDrawingMode.Full && RenderingMode == PrimitiveRenderingMode.CopperCutout)
                {
                    return BoardFabricationViewPolygonFillMode.Outline;
                }

                // The stored value is kept unchanged, so switching back to Copper through
                // ChangeMode restores the requested fill mode.
                return polygonFillMode;
            }
            set { polygonFillMode = value; }
        }

        public readonly bool CanOverrideColor { get; }
        public readonly FillStyle PolygonHatchStyle { get; }

        /// <summary>
        /// This enforces 0 line thicknesses overriding other design rules, when drawing Mask geometry.
        /// </summary>
        public bool StrictMaskGeometry { get; set; } = false;

        public PrimitiveGeometryRenderingStyle(
            PrimitiveRenderingMode renderingMode,
            BoardFabricationViewDrawingMode drawingMode,
            BoardFabricationViewPolygonFillMode polygonFillMode,
            LineStyle simplifiedDrawingLineStyle,
            Color fullDrawingColor,
            Color backgroundColor,
            FillStyle polygonHatchStyle,
            bool canOverrideColor = false,
            MaskRenderingStrategy maskStrategy = MaskRenderingStrategy.None)
        {
            RenderingMode = renderingMode;
            DrawingMode = drawingMode;

            SimplifiedDrawingLineStyle = simplifiedDrawingLineStyle;
            this.FullDrawingColor = fullDrawingColor;
            this.BackgroundColor = backgroundColor;

            PolygonHatchStyle = polygonHatchStyle;
            MaskStrategy = maskStrategy;
            CanOverrideColor = canOverrideColor;

            // Copper, cutouts and holes all use the drawing color (masks are drawn through the
            // mask strategy, not as a rendering mode).
            this.RenderingModeColor = this.FullDrawingColor;

            // Built once from the color chosen above; later edits to polygonFillMode do not change
            // it.
            this.RenderingModeFillStyle = new FillStyle
            {
                Color = this.RenderingModeColor,
            };

            // Assigned last through the property setter, after all readonly members are set.
            this.PolygonFillMode = polygonFillMode;
        }

        /// <summary>
        /// Changes the FullDrawingColor to a user selected color, if color overriding is allowed.
        /// </summary>
        /// <param name="customColor"></param>
        public PrimitiveGeometryRenderingStyle OverrideDrawingColor(Color? customColor)
        {
            // Returns this unchanged when no color is given or overriding is not allowed, so
            // callers can always pass the optional color.
            if (!customColor.HasValue || !CanOverrideColor)
            {
                return this;
            }

            // The raw polygonFillMode field is passed, not the property, so a forced Outline does
            // not become permanent in the copy.
            return new PrimitiveGeometryRenderingStyle(RenderingMode, DrawingMode, polygonFillMode, SimplifiedDrawingLineStyle, customColor.Value, BackgroundColor, PolygonHatchStyle, CanOverrideColor, MaskStrategy) { StrictMaskGeometry = this.StrictMaskGeometry };
        }

        public PrimitiveGeometryRenderingStyle ChangeMode(PrimitiveRenderingMode newMode)
        {
            return new PrimitiveGeometryRenderingStyle(newMode, DrawingMode, polygonFillMode, SimplifiedDrawingLineStyle, FullDrawingColor, BackgroundColor, PolygonHatchStyle, CanOverrideColor, MaskStrategy) { StrictMaskGeometry = this.StrictMaskGeometry };
        }

        /// <summary>
        /// Returns a clone rather than editing the shared line style, since
        /// SimplifiedDrawingLineStyle may be reused by other styles.
        /// </summary>
        private LineStyle CheckStrictMaskGeometry(LineStyle lineStyle)
        {
            if (StrictMaskGeometry && lineStyle != null)
            {
                lineStyle = lineStyle.Clone();
                // A near-zero thickness keeps the stroke from enlarging mask shapes beyond their
                // exact geometry.
                lineStyle.Thickness = 0.000001;
            }

            return lineStyle;
        }

        public FillStyle RenderingModeFillStyle;

        /// <summary>
        /// Gets the arc color and line thickness.
        /// In full drawing mode or with an inverted mask the arc's own thickness is used, otherwise the simplified line style.
        /// </summary>
        /// <param name="arc"></param>
        public void GetArcStyle(BoardGeometryArc arc, out LineStyle lineStyle)
        {
            lineStyle = null;
            // Full and inverted-mask drawing keep the arc's real width so the copper extent
            // is exact; other modes use the uniform simplified line.
            if (DrawingMode == BoardFabricationViewDrawingMode.Full || this.MaskInverted)
            {
                lineStyle = new LineStyle
                {
                    Color = this.RenderingModeColor,
                    Thickness = arc.Thickness,
                };

                return;
            }

            lineStyle = this.SimplifiedDrawingLineStyle;
            return;
        }

        public void GetPolygonStyle(out LineStyle lineStyle, out FillStyle fillStyle)
        {
            lineStyle = null;
            fillStyle = null;

            if (PolygonFillMode == BoardFabricationViewPolygonFillMode.Filled)
            {
                fillStyle = new FillStyle
                {
                    Color = RenderingModeColor
                };
                //No need to set deflation or line style, that is for the outlined style.
            }
            else if (PolygonFillMode == BoardFabricationViewPolygonFillMode.Outline)
            {
                // Outline mode paints the interior with the background color so anything
                // underneath is hidden, then strokes the border.
                fillStyle = new FillStyle
                {
                    Color = BackgroundColor,
                };

                lineStyle = SimplifiedDrawingLineStyle;
            }
            else if (PolygonFillMode == BoardFabricationViewPolygonFillMode.Hatched)
            {
                // Only the Full drawing mode uses the hatch pattern; other drawing
                // modes fill solid with the rendering color.
                var fillColor = this.DrawingMode == BoardFabricationViewDrawingMode.Full ? PolygonHatchStyle : new FillStyle { Color = RenderingModeColor };
                fillStyle = fillColor;

                lineStyle = SimplifiedDrawingLineStyle;
            }
            else
            {
                // Reached only for a fill mode value not handled above.
                throw new Exception();
            }

            lineStyle = CheckStrictMaskGeometry(lineStyle);
        }

        /// <summary>
        /// Determines how a uni primitive of the given type is rendered.
        /// </summary>
        /// <param name="primitiveType"></param>
        /// <returns></returns>
        public UniRenderingMode GetUniMode(BoardPrimitiveType primitiveType)
        {
            // Default when not in Full mode and the primitive is not a track.
            var result = UniRenderingMode.Contour;

            if (DrawingMode == BoardFabricationViewDrawingMode.Full)
            {
                result = UniRenderingMode.Filled;
            }
            else if (primitiveType == BoardPrimitiveType.Track)
            {
                result = UniRenderingMode.Line;
            }

            // Fill primitives follow the polygon fill mode, overriding the drawing-mode choice
            // made above.
            if (primitiveType == BoardPrimitiveType.Fill)
            {
                //Fills have a fill mode that effects render.
                switch (PolygonFillMode)
                {
                    case BoardFabricationViewPolygonFillMode.Filled:
                        result = UniRenderingMode.Filled;
                        break;
                    case BoardFabricationViewPolygonFillMode.Hatched:
                        result = UniRenderingMode.Hatched;
                        break;
                    case BoardFabricationViewPolygonFillMode.Outline:
                        result = UniRenderingMode.Contour;
                        break;
                    default:
                        throw new Exception();
                }
            }


            //Masking forces some restrictions on rendering:
            if (this.MaskInvertedWithNonFilledBackground)
            {
                result = UniRenderingMode.Contour;
            }

            return result;
        }

        public void GetUniStyle(UniRenderingMode uniMode, BoardGeometryUni uni, out LineStyle lineStyle, out FillStyle fillStyle, out int signOfDeflation)
        {
            lineStyle = null;
            fillStyle = null;
            signOfDeflation = 0;
            switch (uniMode)
            {
                case UniRenderingMode.Filled:
                    fillStyle = new FillStyle
                    {
                        Color = RenderingModeColor
                    };
                    break;
                case UniRenderingMode.Hatched:
                    // Deflation sign: 1 grows the shape for inverted masks, -1 shrinks it, 0 keeps
                    // exact geometry in strict mask mode.
                    signOfDeflation = StrictMaskGeometry ? 0 : (MaskInverted ? 1 : -1);
                    lineStyle = SimplifiedDrawingLineStyle;
                    fillStyle = PolygonHatchStyle;
                    break;
                case UniRenderingMode.Contour:
                    //If the mask was inverted, we want to grow the contour
                    signOfDeflation = StrictMaskGeometry ? 0 : (MaskInverted ? 1 : -1);
                    lineStyle = SimplifiedDrawingLineStyle;
                    fillStyle = new FillStyle
                    {
                        Color = BackgroundColor,
                    };
                    break;
                default:
                    throw new Exception();
            }

            lineStyle = CheckStrictMaskGeometry(lineStyle);
        }

        public void GetUniAsLineStyles(UniRenderingMode uniMode, BoardGeometryUni uni, out LineStyle lineStyle, out FillStyle fillStyle)
        {
            lineStyle = null;
            fillStyle = null;

            //Filled uni's are actually circles, so render them as circles:
            if (uniMode == UniRenderingMode.Filled)
            {
                lineStyle = new LineStyle
                {
                    Color = this.RenderingModeColor,
                    Thickness = uni.Radius * 2,
                };

                fillStyle = new FillStyle
                {
                    Color = this.RenderingModeColor
                };
            }
            else
            {
                lineStyle = SimplifiedDrawingLineStyle;
            }
        }
    }
}
