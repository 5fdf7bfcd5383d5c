/*
 * Selects which layers an export includes: none, all, or outer signal layers only.
 */
namespace Melnotro.Designer.EdmdCollaboration.Interfaces
{
    internal enum LayersExportMode
    {
        NoLayers,
        AllLayers,
        OuterSignalLayersOnly
    }
}
