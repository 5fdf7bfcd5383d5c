using System.Xml.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Software circuit modeling - Physical layer exporting opiton
    /// </summary>
    /// 
    public enum LayersExportMode
    {
        /// <summary>
        /// NoLayers is the zero value and so the default when nothing is set.
        /// </summary>
        NoLayers,
        AllLayers,
        OuterSignalLayersOnly,
        External,
        TwoLayer
    }
}
