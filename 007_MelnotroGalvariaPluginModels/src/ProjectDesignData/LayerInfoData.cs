/*
 * Describes one layer of the stack: name, number, material data, copper weight, process, component
 * placement, color and thickness. Number is nullable, so a layer can lack one; material values are
 * strings as given, and the layer kind exists both as the LayerType enum and as TypeName text.
 */
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using System.Windows.Media.Media3D;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    public class LayerInfoData : ILayerInfoData
    {
        public int? Number { get; set; }
        public string Name { get; set; }
        public string Material { get; set; }
        public string MaterialLossTangent { get; set; }
        public string MaterialFrequency { get; set; }
        public string MaterialGlassTransTemp { get; set; }
        public string MaterialSolid { get; set; }
        public string DielectricConstant { get; set; }
        public string CopperWeight { get; set; }
        public string Process { get; set; }
        public string ComponentPlacement { get; set; }
        public string Color { get; set; }
        public string TypeName { get; set; }
        public LayerType Type { get; set; }
        public int Thickness { get; set; }
    }
}
