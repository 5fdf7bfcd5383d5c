/*
 * Gathers what one board section view needs and queues it for projection. The constructor fixes
 * the top assembly bounds and the board origin in points. RetrieveBoardSectionDrawingData clones
 * the board shape and keeps the visible components whose rotated body box the cutting line
 * crosses. It builds each kept component's transformed shape over a Z range from the layer stack,
 * then hands everything to boardData.ProjectionTasks as a SectionProjectionContext. The
 * cutting-line test uses the origin stored here, while the component shapes and the context use
 * the origin passed into RetrieveBoardSectionDrawingData.
 */
using System.Linq;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using OccProxy;
using PCB;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    #region Data Retreivers
    class BoardSectionRetreiver
    {
        /// <summary>
        /// Top-side assembly bounds, passed to every component shape transform and stored in each
        /// section context.
        /// </summary>
        private Rect boardBounds;
        /// <summary>
        /// Board origin converted from board coordinates to points; only IsOnCuttingLine reads it.
        /// </summary>
        private Point boardOrigin;

        private IDocumentBoardData boardData;
        private IMeasurementUnitsService measurementUnitsService;

        public BoardSectionRetreiver(IMeasurementUnitsService measurementUnitsService, IPCB_Board board, IDocumentBoardData boardData)
        {
            this.measurementUnitsService = measurementUnitsService;

            boardBounds = boardData.Assembly.BoardBoundsTop;
            boardOrigin = new Point(measurementUnitsService.CoordsToPoints(board.GetState_XOrigin()), measurementUnitsService.CoordsToPoints(board.GetState_YOrigin()));
            this.measurementUnitsService = measurementUnitsService;
            this.boardData = boardData;
        }

        #region Board

        /// <summary>
        /// Calls Clone() on the board model document's shape each time, once per queued section.
        /// </summary>
        private OCCShape GetBoardShape()
        {
            return boardData.BoardModelDocument.GetShape().Clone();
        }

        /// <summary>
        /// Turns the cutting line offset into a board-relative position: Horizontal cuts along X,
        /// every other mode along Y.
        /// </summary>
        private double GetCuttingLinePosition(Point boardOrigin, double cuttingLineOffset, BoardSectionPositioningMode positioningMode)
        {
            switch (positioningMode)
            {
                case BoardSectionPositioningMode.Horizontal:
                    // For example, an offset of 120 with origin X 20 gives 100.
                    return cuttingLineOffset - boardOrigin.X;
                case BoardSectionPositioningMode.Vertical:
                default:
                    return cuttingLineOffset - boardOrigin.Y;
            }
        }

        #endregion Board

        #region OCC


        /// <summary>
        /// Returns the designator itself when it is a key. Otherwise it returns the first key whose
        /// BuildOCCLabel result equals the designator's, or null when none matches, which
        /// IsOnCuttingLine treats as not on the line.
        /// </summary>
        private string FindOCCMaskedDesignator(IReadOnlyDictionary<string, DrawingComponent> dictionary, string designator)
        {
            return dictionary.ContainsKey(designator) ? designator : dictionary.Keys.FirstOrDefault(x => DesignatorText.BuildOCCLabel(x) == DesignatorText.BuildOCCLabel(designator));
        }

        private bool IsOnCuttingLine(string designator, double cuttingLineOffset, BoardSectionPositioningMode positioningMode, out DrawingComponent component)
        {
            component = null;

            designator = FindOCCMaskedDesignator(boardData.Assembly.DesignatedComponents, designator);
            if (string.IsNullOrEmpty(designator))
            {
                return false;
            }

            component = boardData.Assembly.DesignatedComponents[designator];
            double intersectValue = GetCuttingLinePosition(boardOrigin, cuttingLineOffset, positioningMode);
            Rect bounds = component.ParentComponentType.BodiesBoundingBox;
            // Unrotated components use the body box as is. Bottom-side components turn the other
            // way, so their angle is negated. RotateTransform takes degrees, and TransformBounds
            // returns the axis-aligned box around the rotated one, which can be larger than the
            // body.
            if (component.Rotation != 0)
            {
                double boardSideDecider = component.BoardSide == BoardSide.Bottom ? -1 : 1;
                bounds = new RotateTransform(component.Rotation * boardSideDecider).TransformBounds(bounds);
            }

            switch (positioningMode)
            {
                case BoardSectionPositioningMode.Horizontal:
                    {
                        // The origin added back cancels the one subtracted in
                        // GetCuttingLinePosition, leaving offset minus component X. For example,
                        // offset 120, origin X 20 and component X 130 give -10, which is then
                        // compared with the box in component-local units.
                        intersectValue = (intersectValue - component.Location.X) + boardOrigin.X;
                        // Strict comparisons: a line lying exactly on a box edge does not count as
                        // crossing it.
                        return bounds.Left < intersectValue && bounds.Right > intersectValue;
                    }
                case BoardSectionPositioningMode.Vertical:
                default:
                    {
                        intersectValue = (intersectValue - component.Location.Y) + boardOrigin.Y;
                        return bounds.Top < intersectValue && bounds.Bottom > intersectValue;
                    }
            }
        }

        #endregion OCC


        /// <summary>
        /// componentShapes is keyed by designator; once a designator has a shape, further label
        /// names that resolve to it are not tested again.
        /// </summary>
        public void RetrieveBoardSectionDrawingData(BoardSectionView item, BoardSectionInformation sectionInformation, OCCShape baseShape,
            IEnumerable<string> visibleComponentModelLabelNames, double thickness, Point boardOrigin)
        {
            OCCShape boardShape = GetBoardShape();
            var componentShapes = new Dictionary<string, OCCShape>();
            foreach (string labelName in visibleComponentModelLabelNames)
            {
                string designatorFromCompLabelName = BoardOCCDocUtils.GetDesignatorFromCompLabelName(labelName);
                if (!componentShapes.ContainsKey(designatorFromCompLabelName) && IsOnCuttingLine(designatorFromCompLabelName, item.CuttingLineOffset, item.PositioningMode, out var result))
                {
                    // The default Z span runs from 0 down to minus the board thickness. It applies
                    // to top and bottom layer components and to any layer whose ID is not found in
                    // the stack.
                    double zTop = 0;
                    double zBottom = 0 - thickness;
                    if (result.Layer != TV6_Layer.eV6_BottomLayer && result.Layer != TV6_Layer.eV6_TopLayer)
                    {
                        uint layerId = new V7_Layer(result.Layer).ID;

                        // Searches every stack of the layer stack and takes the first layer with a
                        // matching ID.
                        var boardLayer = boardData.LayerStack.Stacks.Values.SelectMany(x => x.Stack).FirstOrDefault(y => y.Id == layerId);
                        if (boardLayer != null)
                        {
                            // The layer's ZTop and ZBottom are negated, matching the default span
                            // that grows downward from 0.
                            zTop = 0 - boardLayer.ZTop;
                            zBottom = 0 - boardLayer.ZBottom;
                        }
                    }

                    OCCShape componentTransformedShape = BoardOCCDocUtils.GetComponentTransformedShape(measurementUnitsService, result, boardBounds, zBottom, zTop, boardOrigin);
                    componentShapes.Add(designatorFromCompLabelName, componentTransformedShape);
                }
            }

            // Bundles the section's inputs; a new ShapeManager is made for each section.
            SectionProjectionContext data = new SectionProjectionContext(item)
            {
                BoardOrigin = boardOrigin,
                BoardBounds = boardBounds,
                SectionInformation = sectionInformation,
                ShapeManager = new ShapeManager(),
                BoardShape = boardShape,
                VisibleComponentModelLabelNames = visibleComponentModelLabelNames,
                BaseShape = baseShape,
                ComponentShapes = componentShapes,
            };
            // The section is only queued here; projecting it is left to ProjectionTasks.
            boardData.ProjectionTasks.AddSection(data);
        }
    }
    #endregion
}
