using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// One layer of the board stack, top to bottom in BoardLayers; thickness in board units.
    /// </summary>
    public class BoardLayer : ICloneable
    {
        public string Name { get; set; }
        public BoardLayerType LayerType { get; set; }
        public int Thickness { get; set; }
        public BoardLayerPosition LayerPosition { get; set; }
        public int PlatformLayerID { get; set; }
        public BoardLayerCategory LayerCategory { get; set; }
        public BoardLayerPhysicalCategory LayerPhysicalCategory { get; set; }
        public BoardLayerComponentPlacement LayerComponentPlacement { get; set; }
        public BoardLayerDielectricType LayerDielectricType { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
