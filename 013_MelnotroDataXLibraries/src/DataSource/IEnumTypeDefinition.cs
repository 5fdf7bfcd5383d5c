using System;
using System.Diagnostics.CodeAnalysis;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Schema definition of an enumeration type that property definitions can reference through
    /// their enum type id. Value names are the lookup keys, so they should be distinct within one
    /// type.
    /// </summary>
    public interface IEnumTypeDefinition
    {
        /// <summary>
        /// Identity of the enum type, matched by property definitions and by linked object and
        /// strong type lookups.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Gets the system enum name
        /// </summary>
        /// <example>
        /// "PortType"
        /// </example>
        string EnumName { get; }

        /// <summary>
        /// Gets the display name
        /// </summary>
        /// <example>
        /// "Port Type"
        /// </example>
        LString DisplayName { get; }

        /// <summary>
        /// Gets the display name used for display (actual display name from resources)
        /// </summary>
        string ActualDisplayName { get; }

        /// <summary>
        /// Gets the description of the enumeration type
        /// </summary>
        /// <example>
        /// "Specification for a port."
        /// </example>
        LString Description { get; }

        /// <summary>
        /// Gets the default sorting order
        /// </summary>
        int DefaultOrdering { get; }

        /// <summary>
        /// Gets the .NET type of the enum values (as defined in the schema)
        /// </summary>
        Type ValueType { get; }

        /// <summary>
        /// Gets a hashed collection of <see cref="IEnumValueDefinition"/>s lookuped by name
        /// </summary>
        IReadOnlyHashedCollection<string, IEnumValueDefinition> Values { get; }
    }
}
