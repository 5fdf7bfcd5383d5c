// Placement transforms of a board component as the MCAD add-ins place its 3D model (no part held them; written from
// their callers in the NX, Creo, Fusion and Inventor add-ins). Matrices are in the add-ins' row form (see
// BodyTransformation), lengths in board units; zRange is the Z range of the board (region) the component sits on.
using LinearAlgebra.Matricies;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public static class BoardComponentTransformations
    {
        internal static bool IsOnBottom(BoardComponentPlacement placement) =>
            placement == BoardComponentPlacement.Bottom;

        /// <summary>The placement values the add-ins log before they place the component's model.</summary>
        public static string GetPlacementInfoString(this BoardComponent component)
        {
            var location = component.Location;
            var info = $"Placement of component {component.Designator} ({component.Id}): {component.Placement}, location ({location.X}, {location.Y}, {location.Z}), rotation {component.Rotation}";
            if (component.IsFree3DBody)
                return info + $", free 3D body rotations ({component.Free3DBody_RotationX}, {component.Free3DBody_RotationY}, {component.Free3DBody_RotationZ}), standoff {component.Free3DBody_StandoffHeight}";
            var body = component.ComponentType?.BodyShape;
            return info + $", body standoff {body?.StandoffHeight}, model rotations ({component.Free3DBody_RotationX}, {component.Free3DBody_RotationY}, {component.Free3DBody_RotationZ})"
                        + (body?.ModelData?.IsEcadProvidesRaw3dModel == true ? ", raw model" : "");
        }

        /// <summary>
        /// The footprint's placement: on the top side turned by Rotation about Z and standing on the top surface; on the
        /// bottom side turned over (about X) and hanging from the bottom surface, turned by Rotation as seen from the top.
        /// Location.Z is how deep the origin lies below that surface. A free 3D body is placed by its own rotations with
        /// its standoff height as Z.
        /// </summary>
        public static DoubleMatrix GetComponentTransformationOnBoard(this BoardComponent component, BoardZRange zRange)
        {
            return GetComponentPlacement(component, zRange).TransformationMatrix;
        }

        /// <summary>
        /// The placement of the component's 3D body: the body's own offset in the footprint (its model rotations and the
        /// body's standoff height) applied before the footprint's placement. A free 3D body has no footprint: its placement
        /// is the component's. Without a body shape the footprint's placement is used (logged as a warning).
        /// </summary>
        public static DoubleMatrix GetInnerBodyTransformationOnBoard(this BoardComponent component, BoardZRange zRange, IErrorHandlingService errorHandlingService)
        {
            var placement = GetComponentPlacement(component, zRange);
            if (component.IsFree3DBody)
                return placement.TransformationMatrix;
            var body = component.ComponentType?.BodyShape;
            if (body == null)
            {
                errorHandlingService?.LogWarning($"Component {component.Designator} has no 3D body: it is placed without the body's offset.",
                    objectDesignator: component.Designator, objectId: component.Id);
                return placement.TransformationMatrix;
            }
            var inner = new BodyTransformation(0, 0, body.StandoffHeight,
                component.Free3DBody_RotationX, component.Free3DBody_RotationY, component.Free3DBody_RotationZ, 1, 1, 1);
            return (placement * inner).TransformationMatrix;
        }

        private static BodyTransformation GetComponentPlacement(BoardComponent component, BoardZRange zRange)
        {
            var location = component.Location;
            if (component.IsFree3DBody)
                return new BodyTransformation(location.X, location.Y, component.Free3DBody_StandoffHeight,
                    component.Free3DBody_RotationX, component.Free3DBody_RotationY, component.Free3DBody_RotationZ, 1, 1, 1);
            if (IsOnBottom(component.Placement))
                return new BodyTransformation(location.X, location.Y, zRange.ZBottom + location.Z, 180, 0, -component.Rotation, 1, 1, 1);
            return new BodyTransformation(location.X, location.Y, zRange.ZTop - location.Z, 0, 0, component.Rotation, 1, 1, 1);
        }
    }
}

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// The board geometry service's placement rules the MCAD add-ins call (they depend on no platform, so every
    /// implementation of the service shares them).
    /// </summary>
    public static class BoardGeometryPlacementExtensions
    {
        /// <summary>
        /// The model is placed by its inner body transform when the ECAD side sends the raw 3D model (without the body's
        /// offset in the footprint) or, with considerMcadOwnBody, when the MCAD side uses its own body for the component.
        /// </summary>
        public static bool IsUseInnerBodyTransformationForBoardComponent(this IBoardGeometryService service, BoardComponent component, bool considerMcadOwnBody = true)
        {
            return component.ComponentType?.BodyShape?.ModelData?.IsEcadProvidesRaw3dModel == true
                   || (considerMcadOwnBody && component.IsMcadUsesOwn3dBody);
        }

        /// <summary>
        /// A placement (row form) is on the top side when its origin lies above the middle of the board's Z range; an origin
        /// in the middle is decided by the direction of its Z axis.
        /// </summary>
        public static bool IsTransformationOnTopOfBoard(this IBoardGeometryService service, LinearAlgebra.Matricies.DoubleMatrix transformation, BoardZRange zRange)
        {
            var z = transformation[3, 2];
            return MathUtilities.AreClose(z, zRange.ZCenter, MathUtilities.Epsilon) ? transformation[2, 2] >= 0 : z > zRange.ZCenter;
        }

        /// <summary>
        /// Sets the component's side, location and rotation from its model's placement in the MCAD assembly (board units),
        /// the inverse of BoardComponent.GetComponentTransformationOnBoard: Location.Z is how deep the origin lies below
        /// the surface the component sits on, the rotation is the turn of its X axis seen from the top.
        /// </summary>
        public static void ConvertTransformAndApplyToComponent(this IBoardGeometryService service, BoardComponent component, BoardZRange zRange, Design.Board.BodyTransformation transformation)
        {
            var matrix = transformation.TransformationMatrix;
            var onTop = IsTransformationOnTopOfBoard(service, matrix, zRange);
            component.Placement = onTop ? BoardComponentPlacement.Top : BoardComponentPlacement.Bottom;
            var depth = onTop ? zRange.ZTop - transformation.TranslationZ : transformation.TranslationZ - zRange.ZBottom;
            component.Location = new BoardPoint((int)System.Math.Round(transformation.TranslationX), (int)System.Math.Round(transformation.TranslationY), (int)System.Math.Round(depth));
            component.Rotation = MathUtilities.NormalizeAngle(System.Math.Atan2(matrix[0, 1], matrix[0, 0]) * 180 / System.Math.PI, 360);
        }
    }
}
