/*
 * Carries the data for showing one board object: its context, outline, offset, placement,
 * visibility, scale, color and transparency.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class BoardIndicationItem
    {
        /// <summary>
        /// A new item starts visible at scale 1.0. Color and Transparency stay zero until they are
        /// set.
        /// </summary>
        public BoardIndicationItem()
        {
            IsVisible = true;
            Scale = 1.0;
        }

        public object BoardContext { get; set; }
        public BoardObject BoardObject { get; set; }

        public GeometricShape BoardOutline { get; set; }
        public BoardPoint Translation { get; set; }
        public BoardObjectPlacementData Placement { get; set; }
        public bool IsVisible { get; set; }

        public double Scale { get; set; }
        public uint Color { get; set; }
        public double Transparency { get; set; }
    }
}
