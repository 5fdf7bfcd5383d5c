/*
 * Holds the string names used for IDX design-summary, change-instruction and hole properties, plus
 * two geometry helpers for board data. ApplyCoordinateSystemTranslation shifts the board outline,
 * every component location, keepout polylines, holes and cutouts by one offset, changing the
 * passed board in place. GetShapeOutlinePoints flattens a set of geometric shapes into one point
 * array, taking all vertices of polylines and a single corner point for each arc and circle.
 */
namespace Melnotro.Designer.EdmdCollaboration
{
    using System;
    using System.Collections.Generic;
    using IdxSchema2;
    using Melnotro.Designer.Mechatronic.Contracts;
    using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;
    using Interfaces;

    internal class IdxUtils
    {
        public const string DesignSummaryExternalSourceName = "IDX_DESIGN_SUMMARY";

        public const string DesignSummaryUnitsPropertyName = "IDX_DESIGN_UNITS";

        public const string DesignSummaryDesignFileName = "IDX_DESIGN_FILE";

        public const string DesignSummaryADWorkflowState = "AD_EDMD_WORKFLOW_STATE";

        public const string DesignSummaryADLayersExportMode = "AD_LAYERS_EXPORT_MODE";

        public const string DesignSummaryADCopperExportFeatures = "AD_COPPER_EXPORT_FEATURES";

        public const string DesignSummaryADCollaborationFlags = "AD_COLLABORATION_FLAGS";

        public const string DesignSummaryADChanges = "AD_EDMD_CHANGES";

        public const string DesignSummaryCoordinateSystemTranslation = "AD_COORDINATE_SYSTEM_TRANSLATION";

        public const string DesignSummaryUnitsMil = "IDX_DESIGN_SUMMARY_UNITS_MIL";

        public const string DesignSummaryUnitsMm = "IDX_DESIGN_SUMMARY_UNITS_MM";

        public const string DesignSummaryUnitsCoord = "IDX_DESIGN_SUMMARY_UNITS_AD_COORD";

        public const string ChangesInstructionHistoryPropertyName = "IDX_HISTORY";

        public const string ChangesInstructionTransactionType = "IDX_TRANSACTION_TYPE";

        public const string ChangesInstructionTransactionSubtype1 = "IDX_TRANSACTION_SUBTYPE1";

        public const string ChangesInstructionTransactionSubtype2 = "IDX_TRANSACTION_SUBTYPE2";

        public const string HoleAssociatedPartPropertyName = "ICMIDX_ATTRIBUTE_HOLE_ASSOCIATED_PART";

        /// <summary>
        /// Worker method to perform the translation to the board and all of it's children
        /// </summary>
        /// <param name="board">The Board that should be translated</param>
        /// <param name="translation">The amount to translate the board by</param>
        public static void ApplyCoordinateSystemTranslation(ICollaborationData board, BoardPoint translation)
        {
            // The outline and keepouts are optional and are skipped when null. ComponentTypes,
            // Holes and Cutouts are enumerated without a check, so they must be non-null.
            if (board.BoardOutline != null)
            {
                board.BoardOutline.Translate(translation.X, translation.Y);
            }

            // Components are reached through their component type. Each location is read, offset
            // and assigned back through the Location setter.
            foreach (BoardComponentTypeShaped boardComponentType in board.ComponentTypes)
            {
                foreach (BoardComponent boardComponent in boardComponentType.ComponentType.Components)
                {
                    BoardPoint compLocation = boardComponent.Location;
                    compLocation.X += translation.X;
                    compLocation.Y += translation.Y;
                    boardComponent.Location = compLocation;
                }
            }

            if (board.BoardKeepouts != null)
            {
                foreach (BoardKeepout keepout in board.BoardKeepouts)
                {
                    var keepoutShape = (PolylineShape)keepout.Shape;

                    // Keepout shapes are always expected to be PolylineShapes; the cast gives access
                    // to the .Points property for translation.
                    List<BoardPoint> keepOutPoints = new List<BoardPoint>();
                    // A new point array is built and assigned rather than editing points in place.
                    // For example, vertex (10,20) with translation (5,-3) becomes (15,17).
                    foreach (BoardPoint point in keepoutShape.Points)
                    {
                        keepOutPoints.Add(new BoardPoint(point.X + translation.X, point.Y + translation.Y));
                    }

                    keepoutShape.Points = keepOutPoints.ToArray();
                }
            }

            // Holes and cutouts are shifted with the same read, offset and write-back pattern as
            // component locations.
            foreach (BoardHole nh in board.Holes)
            {
                BoardPoint holeLocation = nh.Location;
                holeLocation.X += translation.X;
                holeLocation.Y += translation.Y;
                nh.Location = holeLocation;
            }

            foreach (BoardCutout ct in board.Cutouts)
            {
                BoardPoint cutoutLocation = ct.Location;
                cutoutLocation.X += translation.X;
                cutoutLocation.Y += translation.Y;
                ct.Location = cutoutLocation;
            }
        }

        /// <summary>
        /// Provides a list of points for the given geometric shape
        /// </summary>
        /// <param name="shapes">The shapes whose outlines should be extracted for</param>
        /// <returns>A set of Board Points that  describe the outlines of the shapes passed in</returns>
        public static BoardPoint[] GetShapeOutlinePoints(GeometricShape[] shapes)
        {
            List<BoardPoint> result = new List<BoardPoint>();
            // Shapes are processed in input order and their points appended, so the result keeps
            // that order.
            foreach (var gs in shapes)
            {
                switch (gs.ShapeType)
                {
                    case GeometricShapeType.Polyline:
                        var ps = (PolylineShape)gs;
                        result.AddRange(ps.Points);
                        break;
                    // An arc contributes only one point: the lower-left corner of its circle's
                    // bounding square, which is the centre minus the radius on both axes.
                    case GeometricShapeType.Arc:
                        ArcShape arc = (ArcShape)gs;
                        BoardPoint arcCenter = arc.Center;
                        int arcRadius = arc.Radius;
                        result.Add(new BoardPoint(arcCenter.X - arcRadius, arcCenter.Y - arcRadius));
                        break;
                    case GeometricShapeType.Circle:
                        CircleShape circle = (CircleShape)gs;
                        BoardPoint circleCenter = circle.Center;
                        // Integer division drops an odd unit. A circle at (100,50) with diameter
                        // 31 gets radius 15 and adds the point (85,35).
                        int circleRadius = circle.Diameter / 2;
                        result.Add(new BoardPoint(circleCenter.X - circleRadius, circleCenter.Y - circleRadius));
                        break;
                    default:
                        // Any other shape type stops the whole call with a plain Exception that
                        // has no message.
                        throw new Exception();
                }
            }

            return result.ToArray();
        }
    }
}
