using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    // PlatformFlavor - definition of available platform flavors
    public enum PlatformFlavor
    {
        /// <summary>
        /// Member order fixes the integer values, so insert new flavors only at the end.
        /// </summary>
        AD,     // AD Platform
        SWPCB,   // Standalone SW Platform
        CS,      // Collaboration Server
        CM,      // Collaboration Manager
        Bridge,
        Melnotro_NEXUS,
        Professional,
        Server,
        // 024's host gives these flavors by the product's name (020's export tests SWPCB).
        Melnotro = AD,
        SolidWorks = SWPCB
    };

    /// <summary>
    /// Exposes the running platform flavor and a minimum-version check driven by a per-flavor
    /// lookup.
    /// </summary>
    public interface IFlavor
    {
        PlatformFlavor Flavor { get; }

        bool MinimumVersionReq(Func<PlatformFlavor, string> f);
    }
}
