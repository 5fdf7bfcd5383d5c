using System;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Schema definition of one property of an entity type. The flags combine: IsCollection chooses
    /// scalar versus multiple values, and IsSet adds the no-duplicates rule on top of it.
    /// EnumTypeId with AllowFreeText decides whether values are limited to the enum's values. Regex
    /// applies only to non-empty strings, with RegexCI choosing case-insensitive matching.
    /// Dimension and the strict unit settings constrain physical quantities. MinValue, MaxValue and
    /// DefaultValue are untyped and are expected to match PropertyType.
    /// </summary>
    public interface IPropertyDefinition
    {
        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <example>
        /// "Voltage"
        /// </example>
        string PropertyName { get; }

        /// <summary>
        /// Gets the display name
        /// </summary>
        /// <example>
        /// "Voltage"
        /// </example>
        LString DisplayName { get; }

        /// <summary>
        /// Gets the display name used for display (actual display name from resources)
        /// </summary>
        string ActualDisplayName { get; }

        /// <summary>
        /// Gets the description of the property.
        /// </summary>
        /// <example>
        /// "Specifies the heat transfer rate per unit of heat sink surface area per degree C ambient temperature rise."
        /// </example>
        LString Description { get; }

        /// <summary>
        /// Gets the default sorting order
        /// </summary>
        int DefaultOrdering { get; }

        /// <summary>
        /// Gets the group of the property.
        /// </summary>
        /// <example>
        /// "Electrical"
        /// </example>
        string Group { get; }

        /// <summary>
        /// Gets the .NET type of the property value (as defined in the schema). This is the value type of enums.
        /// </summary>
        Type PropertyType { get; }

        /// <summary>
        /// Gets the id of the enum type is the property references to an enum type.
        /// </summary>
        Guid? EnumTypeId { get; }

        /// <summary>
        /// Gets false for properties that are scalar and true for properties which have multiple values.
        /// </summary>
        bool IsCollection { get; }

        /// <summary>
        /// Gets whether the values of a property are unique (no duplicates are allowed)
        /// </summary>
        bool IsSet { get; }

        /// <summary>
        /// Gets whether the property may be empty or not defined for instances of the type.
        /// </summary>
        bool IsOptional { get; }

        /// <summary>
        /// Gets whether the property value may be changed or not.
        /// </summary>
        bool IsReadOnly { get; }

        /// <summary>
        /// Gets whether the property value is fixed to
        /// values defined in the referenced enumeration or if additional free text input is allowed.
        /// </summary>
        bool AllowFreeText { get; }

        /// <summary>
        /// Gets the regex to which the string has to match if it is not empty.
        /// </summary>
        /// <example>
        /// "[0-9]ml"
        /// </example>
        string Regex { get; }

        /// <summary>
        /// Gets whether the regex should be case insensitive or not.
        /// </summary>
        bool RegexCI { get; }

        /// <summary>
        /// Gets the extensible type id if the property references an extensible type.
        /// </summary>
        Guid? ExtensibleTypeId { get; }

        /// <summary>
        /// Gets the dimension of the property.
        /// </summary>
        Dimension? Dimension { get; }

        /// <summary>
        /// Gets the strictly required unit system. 
        /// </summary>
        UnitSystem? StrictUnitSystem { get; }

        /// <summary>
        /// Gets the strictly required unit. 
        /// </summary>
        DimUnitId? StrictUnitId { get; }

        /// <summary>
        /// Gets whether the automatic unit for this property is disabled or not.
        /// </summary>
        bool DisableAutoUnit { get; }

        /// <summary>
        /// Gets the lower bound of the value which should be true for comparer operations.
        /// </summary>
        object MinValue { get; }

        /// <summary>
        /// Gets the upper bound of the value which should be true for comparer operations.
        /// </summary>
        object MaxValue { get; }

        /// <summary>
        /// Gets the default value of the property that is used in case the property value isn't defined.
        /// </summary>
        object DefaultValue { get; }
    }
}
