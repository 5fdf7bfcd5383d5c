using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Single member of an enum type. Name is the lookup key within its type, while Value is what
    /// property values actually hold, typed by the owning type's ValueType.
    /// </summary>
    public interface IEnumValueDefinition
    {
        /// <summary>
        /// Gets the AT identifier of the enum value.
        /// </summary>
        /// <example>
        /// "Input"
        /// </example>
        string Name { get; }

        /// <summary>
        /// Gets the value. This defines the internal value.
        /// </summary>
        object Value { get; }

        /// <summary>
        /// Gets the display name
        /// </summary>
        /// <example>
        /// "Input"
        /// </example>
        LString DisplayName { get; }

        /// <summary>
        /// Gets the display name which is used for display
        /// </summary>
        string ActualDisplayName { get; }

        /// <summary>
        /// Gets the description of the enumeration value
        /// </summary>
        /// <example>
        /// "Acts as a port that receives a signal into entities located inside the parent instance."
        /// </example>
        LString Description { get; }

        /// <summary>
        /// Gets the default sorting order
        /// </summary>
        int DefaultOrdering { get; }
    }
}
