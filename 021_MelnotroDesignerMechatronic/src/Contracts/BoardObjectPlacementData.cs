/*
 * Holds where a board object sits: a location, an in-plane rotation and a placement value. It also
 * carries a flag with three axis rotations and a standoff height, all prefixed Free3DBody.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class BoardObjectPlacementData
    {
        public BoardPoint Location { get; set; }
        public double Rotation { get; set; }
        public BoardComponentPlacement Placement { get; set; }
        public bool IsFree3DBody { get; set; }
        public double Free3DBody_RotationX { get; set; }
        public double Free3DBody_RotationY { get; set; }
        public double Free3DBody_RotationZ { get; set; }
        public int Free3DBody_StandoffHeight { get; set; }

        /// <summary>
        /// Copies all eight properties one by one, so any property added to the class must also be
        /// added here or clones will lose it.
        /// </summary>
        public BoardObjectPlacementData Clone()
        {
            return new BoardObjectPlacementData
            {
                Location = this.Location,
                Placement = this.Placement,
                Rotation = this.Rotation,
                IsFree3DBody = this.IsFree3DBody,
                Free3DBody_RotationX = this.Free3DBody_RotationX,
                Free3DBody_RotationY = this.Free3DBody_RotationY,
                Free3DBody_RotationZ = this.Free3DBody_RotationZ,
                Free3DBody_StandoffHeight = this.Free3DBody_StandoffHeight,

            };
        }
    }
}
