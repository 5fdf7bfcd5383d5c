/*
 * Settable holder for the library directory reference that the factory and the layer-stack
 * provider read.
 */
using Melnotro.Data.XLibraries;

namespace Melnotro.ActiveManufacturing.Libraries
{
    public class AmfLibrariesOptions : IAmfLibrariesOptions
    {
        public IXLibDirectoryReference XLibDirectoryReference { get; set; }
    }
}
