using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// A copper track: a polyline of the given width on one layer.
    /// </summary>
    public class BoardTrack : ICloneable
    {
        public BoardPoint[] Points { get; set; }
        public int Width { get; set; }
        public string NetName { get; set; }
        public string LayerName { get; set; }

        public object Clone()
        {
            var clone = (BoardTrack)MemberwiseClone();
            clone.Points = (BoardPoint[])Points?.Clone();
            return clone;
        }
    }

    /// <summary>
    /// A via from its start layer to its end layer.
    /// </summary>
    public class BoardVia : ICloneable
    {
        public BoardPoint Location { get; set; }
        public int CopperDiameter { get; set; }
        public int HoleDiameter { get; set; }
        public string StartLayerName { get; set; }
        public string EndLayerName { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// A keepout: a board area whose restriction flags say what may not be placed in its shape.
    /// </summary>
    public class BoardKeepout : BoardArea, ICloneable
    {
        public override BoardObject Clone()
        {
            var area = (BoardArea)base.Clone();
            var clone = new BoardKeepout
            {
                Placement = area.Placement,
                Shape = area.Shape,
                RestrictsCopper = area.RestrictsCopper,
                RestrictsSMDPad = area.RestrictsSMDPad,
                RestrictsTHPad = area.RestrictsTHPad,
                RestrictsTrack = area.RestrictsTrack,
                RestrictsVia = area.RestrictsVia,
                Comment = area.Comment,
                UniqueID = area.UniqueID,
                IsLocked = area.IsLocked,
            };
            clone.AssignFrom(this);
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
