using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Enum value as held by a data source. Its Id combines the enum type id with the value, so it
    /// stays unique across all enum types.
    /// </summary>
    public interface IEnumValueMetadata : IEnumValueDefinition
    {
        /// <summary>
        /// Gets the globally unique identifier of the value. This is the combination of the enum type id and the value.
        /// </summary>
        EnumValueId Id { get; }

        /// <summary>
        /// Gets the data source this enum value is coming from.
        /// </summary>
        string Source { get; }
    }
}
