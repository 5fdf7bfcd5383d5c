using Melnotro.Designer.Mechatronic.ChangeIndication;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Moves a board object (component, pad, free 3D body) from its start placement to its finish
    /// placement: location, rotation, free-body rotations and standoff are blended linearly; the
    /// side (placement) and free-body flag switch at the midpoint.
    /// </summary>
    public class BoardObjectController : IndicationController<BoardObjectPlacementData>
    {
        public BoardObjectController(BoardObjectPlacementData start, BoardObjectPlacementData finish)
            : base(start, finish)
        { }

        protected override BoardObjectPlacementData Interpolate(double t)
        {
            var T = 1.0 - t;
            var firstHalf = t < 0.5;
            return new BoardObjectPlacementData
            {
                Location = new BoardPoint((int)(Start.Location.X * T + Finish.Location.X * t),
                                          (int)(Start.Location.Y * T + Finish.Location.Y * t), Start.Location.Z),
                Rotation = Start.Rotation * T + Finish.Rotation * t,
                Placement = firstHalf ? Start.Placement : Finish.Placement,
                IsFree3DBody = firstHalf ? Start.IsFree3DBody : Finish.IsFree3DBody,
                Free3DBody_RotationX = Start.Free3DBody_RotationX * T + Finish.Free3DBody_RotationX * t,
                Free3DBody_RotationY = Start.Free3DBody_RotationY * T + Finish.Free3DBody_RotationY * t,
                Free3DBody_RotationZ = Start.Free3DBody_RotationZ * T + Finish.Free3DBody_RotationZ * t,
                Free3DBody_StandoffHeight = (int)(Start.Free3DBody_StandoffHeight * T + Finish.Free3DBody_StandoffHeight * t),
            };
        }
    }
}
