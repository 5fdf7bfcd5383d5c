/*
 * Draws board content for PCB drawing pages: component parameter and designator text on assembly
 * views, the choice between flat, projected and side assembly renderings, and the drill view. Each
 * text path pushes transforms onto a DrawingContextWrapper, draws, and then pops as many
 * transforms as it pushed, so the wrapper's transform stack ends where it started. Point-based
 * font sizes are divided by the view scale to get document units. The drill view also collects the
 * shapes it renders into snap groups and turns them into snap data. Collaborating services reach
 * the class through MEF imports.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Matrix = System.Windows.Media.Matrix;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;
using ViewSide = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView.ViewSide;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IBoardRenderingService))]
    internal partial class BoardRenderingService : IBoardRenderingService
    {
        #region Imports
        // These MUST NOT BE INITIALIZED because MEF will set them

        // Services
        [Import]
        IGeometryService geometryService;
        [Import]
        IComponentCompositionService componentCompositionService;
        [Import]
        PolygonRenderingHelper polygonRenderingHelper;
        /// <summary>
        /// Supplies formatted text whose Height and Baseline give the descent offset used when
        /// placing designator text.
        /// </summary>
        [Import]
        ITextCachingService textCachingService;
        [Import]
        IDrawingSnappingService drawingSnappingService;
        /// <summary>
        /// Used to rotate a tall component box so that its width and height swap.
        /// </summary>
        [Import]
        IMathService mathService;
        /// <summary>
        /// Converts a designator's height into a point font size through PdfToPoints.
        /// </summary>
        [Import]
        IMeasurementUnitsService measurementUnitsService;
        #endregion

        #region Rendering Parameters
        /// <summary>
        /// Gap in document units between a component's box and text placed above or below it.
        /// </summary>
        const double TextVertOffset = 0.01;
        const double TextHorzOffset = 0.01;

        #endregion

        const int MaxFirstPinBoundCachePairCount = 100000;

        /// <summary>
        /// Entry point for one component's text. Only components on the front board side are
        /// handled. A component is skipped when its display settings hide it, or when it is not
        /// fitted in the view's variant and the document hides all non-fitted components. In any
        /// other display mode, non-fitted components still get their text.
        /// </summary>
        void RenderComponentParameters(DrawingContextWrapper wrapper, DrawingDocument document, BoardSide frontBoardSide, bool flipViewDirection, double scale, ViewComponentDisplaySettings viewComponentDisplaySettings, 
            Dictionary<string, ComponentDisplaySettings> componentDisplaySettings, IEnumerable<IEnumerable<BoardComponent>> bomGroups, DrawingComponent component, VariantFinder variantFinder)
        {
            if (component.BoardSide != frontBoardSide)
            {
                return;
            }

            var cds = GetComponentDisplaySettingsForComponent(component, componentDisplaySettings);
            
            var showPartName = cds.ShowComponent;
            var isShowInVariant = variantFinder.IsShowInVariant(component.Designator, viewComponentDisplaySettings.Variant);
            if (!showPartName ||
                (!isShowInVariant && (document.DocumentOptions.NonFittedComponentDisplayMode == NonFittedComponentDisplayModeOptions.HideAll)))
            {
                return;
            }
            // Parameter insertions are drawn first and the designator after them.
            var allInsertions = cds.ParameterInsertions.AsEnumerable().Concat(cds.DesignatorIfVisible);
            foreach (var insertion in allInsertions)
            {
                RenderComponentParameter(insertion, document, wrapper, component, flipViewDirection, scale, viewComponentDisplaySettings, cds, bomGroups);
            }
        }

        /// <summary>
        /// Draws one insertion. Assembly drawing, silkscreen and manual locations are sent to
        /// dedicated methods. Every other location is placed relative to the component's rendering
        /// box, using a stack of transforms that follows the component's rotation and keeps the
        /// text readable.
        /// </summary>
        void RenderComponentParameter(ComponentParameterInsertion insertion, DrawingDocument document, DrawingContextWrapper wrapper, DrawingComponent component, bool flipViewDirection, double scale, ViewComponentDisplaySettings viewComponentDisplaySettings,
            ComponentDisplaySettings componentDisplaySettings, IEnumerable<IEnumerable<BoardComponent>> bomGroups)
        {
            switch (insertion.Location)
            {
                case DesignatorLocation.AssemblyDrawing:
                    RenderBoardComponentDesignatorForAssemblyDrawing(insertion, document, wrapper, component, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, bomGroups);
                    return;
                case DesignatorLocation.Silkscreen:
                    RenderBoardComponentDesignatorForSilkscreen(insertion, document, wrapper, component, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, bomGroups);
                    return;
                case DesignatorLocation.Manual:
                    RenderBoardComponentDesignatorManual(insertion, document, wrapper, component, viewComponentDisplaySettings, componentDisplaySettings, bomGroups, scale);
                    return;
            }
            //	This point would be reached
            Rect componentBoundingBoxForRendering = GetComponentBoundingBoxForRendering(component, componentDisplaySettings, flipViewDirection);

            // A tall box is handled as a landscape one, so the text runs along its long side.
            bool widthIsLessThanHeight = true && (componentBoundingBoxForRendering.Height > componentBoundingBoxForRendering.Width);
            Rect rotatedComponentRect = componentBoundingBoxForRendering;
            if (widthIsLessThanHeight)
            {
                // Rotating the box by -90 degrees about its centre swaps its sizes. For example, a
                // box 2 wide and 6 tall becomes a rect 6 wide and 2 tall. The later text offsets
                // are measured inside this rect.
                rotatedComponentRect = new Rect(mathService.RotatePoint(componentBoundingBoxForRendering.TopRight, GetRectCenterPoint(componentBoundingBoxForRendering), -90), new Size(componentBoundingBoxForRendering.Height, componentBoundingBoxForRendering.Width));
            }
            // The font comes from the document when the view forces it or the insertion has none.
            // An insertion's own size still overrides the document size in either case.
            var useDocumentFontStyle = viewComponentDisplaySettings.UseDocumentFontForDesignators || (insertion.FontStyle == null);
            FontStyle fontStyle = (useDocumentFontStyle ? document.DocumentOptions.FontStyle : insertion.FontStyle).Clone();
            if (insertion.FontStyle != null)
            {
                fontStyle.Size = insertion.FontStyle.Size;
            }
            var variant = document.GetActualVariant(viewComponentDisplaySettings.Variant);
            var replacementText = insertion.GetText(component, variant, bomGroups);
            Point topLeftTextPoint = new Point();
            // The point size is divided by the scale to get document units. For example, 10 at
            // scale 100 gives 0.1. Text is measured at this size so that the offsets below match
            // the board geometry.
            double pcbFontSize = fontStyle.Size / scale;
            var fontStyleInPcb = fontStyle.Clone();
            fontStyleInPcb.Size = pcbFontSize; //	In document unit (pcb-specific
            Size formattedTextSize = GetTextSize(replacementText, fontStyleInPcb).ToWindowsSize();
            //	Compute top left point where text will start
            switch (insertion.Location)
            {
                // Offsets are taken from the rotated rect's top-left corner. Bottom positions add
                // the text height, because the frame is flipped in Y before drawing. Example with
                // a 6 x 2 rect and 1.5 x 0.5 text: Top gives (2.25, 0) and Bottom gives (2.25,
                // 2.51).
                case DesignatorLocation.Top:
                    topLeftTextPoint = new Point((rotatedComponentRect.Width - formattedTextSize.Width) / 2, 0);
                    break;
                case DesignatorLocation.Bottom:
                    topLeftTextPoint = new Point((rotatedComponentRect.Width - formattedTextSize.Width) / 2, rotatedComponentRect.Height + formattedTextSize.Height + TextVertOffset);
                    break;
                // Example with the same 6 x 2 rect and 1.5 x 0.5 text: Left gives x = -1.51 and y
                // = (2 - 0.5) / 2 + 0.5 = 1.25.
                case DesignatorLocation.Left:
                    topLeftTextPoint = new Point(-formattedTextSize.Width - TextHorzOffset, (rotatedComponentRect.Height - formattedTextSize.Height) / 2 + formattedTextSize.Height);
                    break;
                case DesignatorLocation.Right:
                    topLeftTextPoint = new Point(rotatedComponentRect.Width + TextHorzOffset, (rotatedComponentRect.Height - formattedTextSize.Height) / 2 + formattedTextSize.Height);
                    break;
                // The left corner positions use a fixed 0.005 gap instead of TextHorzOffset.
                case DesignatorLocation.TopLeft:
                    topLeftTextPoint = new Point(-formattedTextSize.Width - 0.005, 0);
                    break;
                case DesignatorLocation.TopRight:
                    topLeftTextPoint = new Point(rotatedComponentRect.Width + TextHorzOffset, 0);
                    break;
                case DesignatorLocation.BottomLeft:
                    topLeftTextPoint = new Point(-formattedTextSize.Width - 0.005, rotatedComponentRect.Height + formattedTextSize.Height + TextVertOffset);
                    break;
                case DesignatorLocation.BottomRight:
                    topLeftTextPoint = new Point(rotatedComponentRect.Width + TextHorzOffset, rotatedComponentRect.Height + formattedTextSize.Height + TextVertOffset);
                    break;
                case DesignatorLocation.Center:
                    topLeftTextPoint = new Point((rotatedComponentRect.Width - formattedTextSize.Width) / 2, (rotatedComponentRect.Height - formattedTextSize.Height) / 2 + formattedTextSize.Height);
                    break;
                // GetCenterFitPointAndSize chooses both the start point and a font size within the
                // view's minimum and maximum auto-fit sizes, both divided by the scale. The fitted
                // size replaces the measured size.
                case DesignatorLocation.CenterFit:
                    var newFontsize = fontStyle.Size;
                    GetCenterFitPointAndSize(wrapper, replacementText, rotatedComponentRect, fontStyle, viewComponentDisplaySettings.MinAutoFitFontSize / scale, viewComponentDisplaySettings.MaxAutoFitFontSize / scale, out topLeftTextPoint, out newFontsize);
                    pcbFontSize = newFontsize;
                    break;
            }
            // The size applied to the font is the final document-unit size, so both fixed and
            // fitted layouts draw at it.
            fontStyle.Size = pcbFontSize;
            double parameterTextRotation = component.Rotation;

            //	Handle flipView case
            int revDir = flipViewDirection ? -1 : 1;
            var normalizedParameterTextRotation = NormalizeAngle(parameterTextRotation);
            double newAngle = normalizedParameterTextRotation;
            // The first two pushes move the origin to the component and turn the frame by its
            // normalized rotation. newAngle tracks the resulting text angle for the readability
            // tests below.
            wrapper.PushTranslateTransform(component.Location.X, component.Location.Y);
            wrapper.PushRotateTransform(normalizedParameterTextRotation);

            // Three pushes rotate by 90 degrees about the original box's centre. The sign is
            // chosen from the current angle and mirrored by revDir in a flipped view. For example,
            // unflipped at 45 degrees the angle becomes 135; at 200 degrees it becomes 110.
            if (widthIsLessThanHeight)
            {
                //	Rotate so width is not less than height
                Point centerPoint = new Point(componentBoundingBoxForRendering.Left + componentBoundingBoxForRendering.Width / 2, componentBoundingBoxForRendering.Top + componentBoundingBoxForRendering.Height / 2);
                wrapper.PushTranslateTransform(centerPoint.X, centerPoint.Y);
                if (newAngle >= 0 && (newAngle < 90))
                {
                    wrapper.PushRotateTransform(90 * revDir);
                    newAngle += 90 * revDir;
                }
                else
                {
                    wrapper.PushRotateTransform(-90 * revDir);
                    newAngle -= 90 * revDir;
                }
                wrapper.PushTranslateTransform(-centerPoint.X, -centerPoint.Y);
            }

            // Text in this angle range would read upside down, so the frame gets an extra 180
            // degrees about the box centre. Continuing the example, 135 becomes 315 after
            // normalizing. The range boundaries differ between views, so 90 and 270 exactly fall
            // on opposite sides in a flipped view.
            bool textRead90Degrees = flipViewDirection ? (((newAngle >= 90) && (newAngle < 270))) : (((newAngle > 90) && (newAngle <= 270)));
            if (textRead90Degrees)
            {
                Point centerPoint = new Point(componentBoundingBoxForRendering.Left + componentBoundingBoxForRendering.Width / 2, componentBoundingBoxForRendering.Top + componentBoundingBoxForRendering.Height / 2);
                wrapper.PushTranslateTransform(centerPoint.X, centerPoint.Y);
                wrapper.PushRotateTransform(180 * revDir);
                newAngle = NormalizeAngle(newAngle + 180 * revDir);
                wrapper.PushTranslateTransform(-centerPoint.X, -centerPoint.Y);
            }

            // Mirrors about the rotated rect's centre: Y always, and X only in a flipped view. The
            // frame is then shifted back by half the rect, so that topLeftTextPoint applies from
            // the rect's top-left corner.
            wrapper.PushTranslateTransform(rotatedComponentRect.Left + rotatedComponentRect.Width / 2, rotatedComponentRect.Top + rotatedComponentRect.Height / 2);
            wrapper.PushScaleTransform(flipViewDirection ? -1 : 1, -1);
            wrapper.PushTranslateTransform(-rotatedComponentRect.Width / 2, -rotatedComponentRect.Height / 2);

            wrapper.DrawText(replacementText, topLeftTextPoint, fontStyle, componentDisplaySettings.Color, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);

            // Pops run in reverse order of the pushes: three for the mirror step, three for each
            // conditional rotation whose flag was set, and two for the component placement. Any
            // change to the pushes above must keep these counts equal.
            wrapper.PopTransform();
            wrapper.PopTransform();
            wrapper.PopTransform();

            if (textRead90Degrees)
            {
                wrapper.PopTransform();
                wrapper.PopTransform();
                wrapper.PopTransform();
            }

            if (widthIsLessThanHeight)
            {
                wrapper.PopTransform();
                wrapper.PopTransform();
                wrapper.PopTransform();
            }
            wrapper.PopTransform();
            wrapper.PopTransform();
        }

        /// <summary>
        /// Looks up the assembly-drawing position stored for this insertion's parameter. A
        /// component without one draws nothing for it.
        /// </summary>
        private void RenderBoardComponentDesignatorForAssemblyDrawing(ComponentParameterInsertion insertion, DrawingDocument document, DrawingContextWrapper wrapper, DrawingComponent component, bool flipViewDirection, ViewComponentDisplaySettings viewComponentDisplaySettings,
            ComponentDisplaySettings componentDisplaySettings, IEnumerable<IEnumerable<BoardComponent>> bomGroups)
        {
            DrawingComponentTypeDesignatorPosition assemblyDesignator;
            if (!component.AssemblyDrawingParameterPositions.TryGetValue(insertion.Parameter, out assemblyDesignator))
            {
                return;
            }
            RenderBoardComponentDesignator(insertion, document, wrapper, component, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, bomGroups, assemblyDesignator);
        }

        /// <summary>
        /// Uses the component's silkscreen designator position. When that position is null, nothing
        /// is drawn.
        /// </summary>
        private void RenderBoardComponentDesignatorForSilkscreen(ComponentParameterInsertion insertion, DrawingDocument document, DrawingContextWrapper wrapper, DrawingComponent component, bool flipViewDirection, ViewComponentDisplaySettings viewComponentDisplaySettings,
            ComponentDisplaySettings componentDisplaySettings, IEnumerable<IEnumerable<BoardComponent>> bomGroups)
        {
            var designator = component.DesignatorPosition;
            if (designator == null)
            {
                return;
            }
            RenderBoardComponentDesignator(insertion, document, wrapper, component, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, bomGroups, designator);
        }

        /// <summary>
        /// Draws the text at the origin through one composed matrix, so the manual settings alone
        /// decide where the text lands.
        /// </summary>
        private void RenderBoardComponentDesignatorManual(ComponentParameterInsertion insertion, DrawingDocument document, DrawingContextWrapper wrapper, DrawingComponent component, ViewComponentDisplaySettings viewComponentDisplaySettings,
            ComponentDisplaySettings componentDisplaySettings, IEnumerable<IEnumerable<BoardComponent>> bomGroups, double scale)
        {
            FontStyle fontStyle = insertion.FontStyle ?? document.DocumentOptions.FontStyle;
            // The font is cloned before the document's family and decorations are copied in, so
            // the insertion's or document's shared FontStyle object is left unchanged. The size is
            // kept, unlike in the other paths.
            if (viewComponentDisplaySettings.UseDocumentFontForDesignators)
            {
                fontStyle = fontStyle.Clone();
                fontStyle.FamilyName = document.DocumentOptions.FontStyle.FamilyName;
                fontStyle.Decorations = document.DocumentOptions.FontStyle.Decorations;
            }
            var variant = document.GetActualVariant(viewComponentDisplaySettings.Variant);
            var replacementText = insertion.GetText(component, variant, bomGroups);
            var inverseScale = 1.0 / scale;
            var scaleTransform1 = Matrix.Identity.Scaled(inverseScale, inverseScale);
            var manualOffset = componentDisplaySettings.ManualOffset;
            var manualScale = componentDisplaySettings.ManualScale;
            var manualRotation = componentDisplaySettings.ManualRotation;
            // WPF Matrix products apply the left operand first. The text is scaled by 1/scale
            // (0.01 at scale 100) and then transformed by the matrix that Composed builds from the
            // manual scale, rotation and offset.
            var manualTransform = scaleTransform1 * Matrix.Identity.Composed(manualScale, manualRotation, manualOffset);
            wrapper.PushTransform(new MatrixTransform(manualTransform));
            // The finally block pops the one pushed transform even if DrawText throws.
            try
            {
                wrapper.DrawText(replacementText, new Point(0, 0), fontStyle, componentDisplaySettings.Color, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);
            }
            finally
            {
                wrapper.PopTransform();
            }
        }

        /// <summary>
        /// Places text from a stored designator position, whose height sets the font size and whose
        /// location and rotation set the placement.
        /// </summary>
        private void RenderBoardComponentDesignator(ComponentParameterInsertion insertion, DrawingDocument document, DrawingContextWrapper wrapper, DrawingComponent component, bool flipViewDirection, ViewComponentDisplaySettings viewComponentDisplaySettings,
            ComponentDisplaySettings componentDisplaySettings, IEnumerable<IEnumerable<BoardComponent>> bomGroups, DrawingComponentTypeDesignatorPosition designator)
        {
            var useDocumentFontStyle = viewComponentDisplaySettings.UseDocumentFontForDesignators || insertion.FontStyle == null;
            FontStyle fontStyle = useDocumentFontStyle ? document.DocumentOptions.FontStyle.Clone() : insertion.FontStyle.Clone();
            if (insertion.FontStyle != null)
            {
                fontStyle.Size = insertion.FontStyle.Size;
            }
            var height = designator.Height;
            // The final size is the designator's height converted by PdfToPoints, whichever size
            // the lines above had set.
            fontStyle.Size = measurementUnitsService.PdfToPoints(height);
            var variant = document.GetActualVariant(viewComponentDisplaySettings.Variant);
            var replacementText = insertion.GetText(component, variant, bomGroups);
            // The formatted text is built only for its metrics, so the colour passed here does not
            // affect drawing.
            var formattedText = textCachingService.GetFormattedText(replacementText, fontStyle, System.Windows.Media.Colors.Black, HorizontalAlignment.Left, null, null);
            // Height minus Baseline is the descent below the baseline. For example, a height of 12
            // with a baseline of 9.5 gives 2.5.
            double offset = formattedText.Height - formattedText.Baseline;
            // Y is negated because of the -1 Y scale pushed below. X is also negated in a flipped
            // view, where X is mirrored too.
            Point transformtionOrigin = new Point(designator.Location.X * (flipViewDirection ? -1 : 1), -designator.Location.Y);
            Point textLocation = new Point(designator.Location.X * (flipViewDirection ? -1 : 1), -designator.Location.Y + offset);
            wrapper.PushScaleTransform(flipViewDirection ? -1 : 1, -1);
            // Mirroring only Y reverses the direction of rotation, so the angle is negated in a
            // normal view. Mirroring both axes equals a 180-degree turn, so a flipped view keeps
            // the angle's sign.
            wrapper.PushRotateTransform(designator.Rotation * (flipViewDirection ? 1 : -1), transformtionOrigin.X, transformtionOrigin.Y);
            try
            {
                wrapper.DrawText(replacementText, textLocation, fontStyle, componentDisplaySettings.Color, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);
            }
            finally
            {
                wrapper.PopTransform();
                wrapper.PopTransform();
            }
        }

        /// <summary>
        /// Returns the holes in the group. A null layer pair keeps every hole. Otherwise only holes
        /// are kept whose top layer is the pair's LowLayerName, whose bottom layer is its
        /// HighLayerName, and whose backdrill flag matches.
        /// </summary>
        static IEnumerable<LayerStackBoardHole> IsPassHole(DrillLayerPair layerPair, IGrouping<HoleGroupingKey, LayerStackBoardHole> holes)
        {
            return holes.Where(h => layerPair == null || h.TopLayerName == layerPair.LowLayerName && h.BottomLayerName == layerPair.HighLayerName && h.IsBackdrill == layerPair.IsBackdrill);
        }

        /// <summary>
        /// Top and Bottom sides draw the flat board. Any other side draws a projection when the
        /// view asks for one, with the side taken from view.ViewSide rather than the viewSide
        /// parameter. Otherwise it draws a side drawing. Neither of these two calls receives the
        /// wrapper or the scale.
        /// </summary>
        public void RenderBoardAssemblyDrawing(RenderingContext context, DrawingContextWrapper wrapper, BoardSnapDataConstructionResult snapData, Rect? clipRect, DrawingDocument document, BoardAssemblyView view, BoardAssemblyViewSide viewSide,
            LineStyle boardLineStyle, FillStyle boardFillStyle, LineStyle componentsLineStyle, FillStyle componentsFillStyle, ViewComponentDisplaySettings viewComponentDisplaySettings, Dictionary<string, ComponentDisplaySettings> componentDisplaySettings,
            HoleDisplayMode holeDisplayMode, double minHoleSize, double scale, 
            bool showSilkScreen, StreamGeometryWrapper boundsClip
            )
        {

            //	Flat and x-section are the same
            if ((viewSide == BoardAssemblyViewSide.Top) || (viewSide == BoardAssemblyViewSide.Bottom))
            {
                RenderFlatBoardAssemblyDrawing(context, wrapper, snapData, clipRect, document, viewSide, scale, boardLineStyle, boardFillStyle, componentsLineStyle, componentsFillStyle, viewComponentDisplaySettings, componentDisplaySettings, holeDisplayMode, minHoleSize, showSilkScreen, boundsClip);
                return;
            }

            if (view.UseProjection)
            {
                RenderBoardAssemblyProjectionDrawing(context, document, snapData, componentsLineStyle, componentsFillStyle, view, view.ViewSide.ToProjectionSide());
            }
            else
            {
                RenderSideBoardAssemblyDrawing(context, snapData, clipRect, document, viewSide, boardLineStyle, boardFillStyle, componentsLineStyle, componentsFillStyle, viewComponentDisplaySettings, componentDisplaySettings);
            }
        }




        public void RenderDrillViewDrawing(RenderingContext context, BoardSnapDataConstructionResult snapData, Rect? clipRect, DrawingDocument document,
            DrillLayerPair layerPair, LineStyle boardLineStyle, FillStyle boardFillStyle,
            double scale, ViewSide viewSide
            )
        {
            Rect? flatDrawingBounds = default(Rect?);
            var snapGroupInstances = new List<DrawingSnapGroupInstance>();
            // Line widths are converted into model units, so the outline keeps a constant page
            // width. For example, scale 50 gives 0.02.
            var lineWidthInModel = 1.0 / scale;

            // The board shape and the drill symbols both widen flatDrawingBounds by ref and add to
            // the same snap-group list.
            RenderBoardShapeFlat(context, document.BoardAssemblyInformation.BoardOutlineBounds, document.BoardAssemblyInformation.BoardOutline, document.BoardAssemblyInformation.Cutouts,
                new LineStyle(boardLineStyle, lineWidthInModel), new FillStyle(boardFillStyle, lineWidthInModel), ref flatDrawingBounds, snapGroupInstances);

            // Drill symbols are drawn after the board shape, so they cover its fill.
            RenderDrillSymbols(context, clipRect, document, layerPair, scale, viewSide, ref flatDrawingBounds, snapGroupInstances);

            // Snap data is optional. When present, its partitioning tree covers the drawn bounds
            // after InflateGroupBounds enlarges them. An empty Rect is used if neither step set
            // any bounds.
            if (snapData != null)
            {
                Rect inflatedBoardRect = flatDrawingBounds ?? new Rect();
                inflatedBoardRect = InflateGroupBounds(inflatedBoardRect);
                snapData.SnapsPartitioningTree = BuildTreeFromSnapGroupInstances(snapGroupInstances, inflatedBoardRect);
                snapData.AllSnaps = BuildSnapsFlatListFromSnapGroupInstances(snapGroupInstances).ToArray();
            }
        }


    }
}
