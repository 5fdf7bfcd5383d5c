namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A class that provides access to the available instances of dimensional units. This class is listing both statically
    /// defined dimensional units (those that are defined in this library) and dynamically defined units (those defined
    /// in DXP).
    /// </summary>
    public static partial class DimUnitRepository
    {
        /// <summary>
        /// Structure that is used as the key to DimPatternInfos dictionary
        /// </summary>
        private struct DimPatternInfosKey
        {
            /// <summary>
            /// Profile and Dimension together form the key; a null Dimension is a distinct key
            /// value of its own, not a wildcard.
            /// </summary>
            public DimPatternInfosKey(DimProfile profile, Dimension? dimension)
            {
                Profile = profile;
                Dimension = dimension;
            }

            /// <summary>
            /// As a mutable struct used as a dictionary key, changing a field on a copy never
            /// updates the stored key.
            /// </summary>
            public DimProfile Profile { get; set; }
            public Dimension? Dimension { get; set; }
        }
    }
}
