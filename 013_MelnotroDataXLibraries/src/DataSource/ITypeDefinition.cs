using System;
using System.Collections.Generic;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Schema definition of an entity type. Types form a hierarchy through BaseTypeId, and abstract
    /// types are not meant to have instances of their own. Display names of instances are built by
    /// applying DisplayNameFormat to the values of the DisplayNameProperties. Properties are keyed
    /// by property name.
    /// </summary>
    public interface ITypeDefinition
    {
        /// <summary>
        /// Identity of the type, also the first half of every PropertyId of its properties.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Parent type id, resolved by metadata into BaseType.
        /// </summary>
        Guid BaseTypeId { get; }

        bool IsAbstract { get; }

        /// <summary>
        /// Gets the system type name
        /// </summary>
        /// <example>
        /// "IC"
        /// </example>
        string TypeName { get; }

        /// <summary>
        /// Gets the category id of the entity type.
        /// </summary>
        Guid? CategoryId { get; }

        /// <summary>
        /// Gets the display name
        /// </summary>
        /// <example>
        /// "Integrated Circuit"
        /// </example>
        LString DisplayName { get; }

        /// <summary>
        /// Gets the display name which is used for display
        /// </summary>
        string ActualDisplayName { get; }

        /// <summary>
        /// Gets the description of the entity type.
        /// </summary>
        /// <example>
        /// "A tiny wafer cut from metal or semiconductor, containing many microminiaturized transistors."
        /// </example>
        LString Description { get; }

        /// <summary>
        /// Gets the default sorting order
        /// </summary>
        int DefaultOrdering { get; }

        /// <summary>
        /// Gets a list of the property names that are used as display names for the items
        /// </summary>
        IEnumerable<string> DisplayNameProperties { get; }

        /// <summary>
        /// Gets a format string for constructing of the display name
        /// </summary>
        string DisplayNameFormat { get; }

        /// <summary>
        /// Gets a hashed collection of <see cref="IPropertyDefinition"/>s lookuped by name
        /// </summary>
        IReadOnlyHashedCollection<string, IPropertyDefinition> Properties { get; }
    }
}
