/*
 * Holds one layer's decal image, model identity and file data, thickness, copper regions, and an
 * optional color and opacity, as a mutable value type.
 */
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    struct LayerParams
    {
        public string PngFileName;

        public DecalImageType ImageType;

        public string ModelDisplayName;
        public string ModelPartName;
        public string ModelIdOnServer;
        public string ModelFileHash;

        public string ModelFilePath;
        public string LayerName;

        public int PlatformLayerId;

        public int LayerThickness;

        public string LayerCopperRegions;

        public uint? Color;
        public float? Opacity;
    }
}
