using System.Reflection;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.Libraries;

namespace Melnotro.ActiveManufacturing.Manufacturers
{
    /// <summary>
    /// Represents single manufacturer.
    /// </summary>
    public interface IAmfManufacturer
    {
        /// <summary>
        /// Specifies information about manufacturer.
        /// </summary>
        AmfManufacturerInfoDto ManufacturerInfo { get; }

        /// <summary>
        /// Gets access to Active Manufacturing library specific to given manufacturer.
        /// </summary>
        IAmfLibrary AmfLibrary { get; }

        /// <summary>
        /// Gets adapter assembly for specific manufacturer
        /// </summary>
        /// <remarks>It's typed with Reflection.Assembly intentionally, so can be used with (and inside) client code.</remarks>
        /// <invariant>AmfManufacturerProvider should take care of this assembly to be properly extended
        /// with coherent assemblies for given manufacturer. Do not even temporarily instantiate this class without
        /// taking care of these pre-requirements.</invariant>
        Assembly AdapterAssembly { get; }
    }
}
