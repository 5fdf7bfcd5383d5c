/*
 * Exposes a strongly typed library that holds layer stack data.
 */
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.ActiveManufacturing
{
    public interface IAmfLayerStackLibraryData
    {
        IStrongTypeLibrary LayerStackLibrary { get; }
    }
}
