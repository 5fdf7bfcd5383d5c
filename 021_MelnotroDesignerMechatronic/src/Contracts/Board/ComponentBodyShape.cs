using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// 3D body of a component type: its outline extruded by Height above StandoffHeight, or the
    /// model in ModelData.
    /// </summary>
    public class ComponentBodyShape : ICloneable
    {
        public GeometricShape Shape { get; set; }
        public int Height { get; set; }
        public int StandoffHeight { get; set; }
        public bool IsHidden { get; set; }
        public Board3dBodyModelData ModelData { get; set; }

        public object Clone()
        {
            return new ComponentBodyShape
            {
                Shape = Shape?.Clone(),
                Height = Height,
                StandoffHeight = StandoffHeight,
                IsHidden = IsHidden,
                ModelData = ModelData?.Clone() as Board3dBodyModelData
            };
        }
    }
}
