/*
 * Validates a property definition against the data context and collects every violation as an
 * error annotation in one result. The property's id carries its name, its owning type id and an
 * optional type extension id; these are checked first, then the property type and what that type
 * demands: a dimension for types known to the dimension unit repository, an extensible type id for
 * entity references. The owner is then looked up, preferring the type extension over the type, to
 * reject a name already used by another of its properties, and finally the enum value type and the
 * default value are checked against the property type.
 */
using System.Linq;

using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    /// <summary>
    ///     Validates <see cref="PropertyMetadata"/> values.
    /// </summary>
    /// <seealso cref="Melnotro.Infrastructure.Validation.ValidatorBase{PropertyMetadata, DataContext}" />
    internal class PropertyMetadataValidator : Melnotro.Infrastructure.Validation.ValidatorBase<PropertyMetadata, DataContext>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="PropertyMetadataValidator" /> class.
        /// </summary>
        /// <param name="objectToValidate">The entity to validate.</param>
        /// <param name="validationContext">The context to validate within.</param>
        public PropertyMetadataValidator(PropertyMetadata objectToValidate, DataContext validationContext)
            : base(objectToValidate, validationContext)
        {
        }

        /// <summary>
        ///     Implements the validation logic.
        /// </summary>
        /// <returns>
        ///     The result of the validation.
        /// </returns>
        public override Melnotro.Infrastructure.Validation.IValidationResult Validate()
        {
            var validationResult = new Melnotro.Infrastructure.Validation.ValidationResult<DataContext>(ValidationContext);

            // check name rules
            if (!propertyNameRegex.IsMatch(ObjectToValidate.Id.Name))
            {
                // Same pattern as the enum names, so e.g. "Length" passes and the one-letter "L"
                // fails.
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), string.Format(Properties.Resources.Validation_PropertyNameRules, ObjectToValidate.Id.Name), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // check for empty id
            if (ObjectToValidate.Id.TypeId.Equals(System.Guid.Empty))
            {
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), string.Format(Properties.Resources.Validation_PropertyOwnerTypeIdEmpty), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // The extension id may be absent, but when present it must not be the empty Guid.
            if (ObjectToValidate.Id.TypeExtensionId.HasValue)
            {
                if (ObjectToValidate.Id.TypeExtensionId.Value.Equals(System.Guid.Empty))
                {
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), string.Format(Properties.Resources.Validation_PropertyOwnerTypeExtensionIdEmpty), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }
            }

            // check for empty type
            if (ObjectToValidate.PropertyType == null)
            {
                // A null property type records only this error; the dimension, entity reference
                // and default value checks below all skip on null.
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.PropertyType), string.Format(Properties.Resources.Validation_PropertyTypeNull), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // check for empty dimension
            if (ObjectToValidate.PropertyType != null)
            {
                // Only property types that are keys of DimUnitRepository.DescriptorsByType require
                // a dimension; for any other type an unset dimension is accepted.
                if (Data.Dimensional.DimUnitRepository.DescriptorsByType.ContainsKey(ObjectToValidate.PropertyType))
                {
                    if (!ObjectToValidate.Dimension.HasValue)
                    {
                        validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Dimension), string.Format(Properties.Resources.Validation_PropertyDimensionEmpty), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                    }
                }
            }

            // check entity type id
            if (ObjectToValidate.PropertyType != null)
            {
                // Exact type comparison: only a property typed as EntityReference itself must name
                // an extensible type id.
                if (ObjectToValidate.PropertyType == typeof(DataContracts.EntityReference))
                {
                    if (!ObjectToValidate.ExtensibleTypeId.HasValue)
                    {
                        validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.ExtensibleTypeId), string.Format(Properties.Resources.Validation_PropertyEntityTypeEmpty), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                    }
                }
            }

            // check duplication names
            System.Collections.Generic.IEnumerable<PropertyMetadata> propertyList = null;
            // A non-empty extension id selects the extension's property list; otherwise a
            // non-empty type id selects the type's list. An extension id that is present but
            // empty, already flagged above, falls through to the type, so the name is still
            // checked against the type's properties.
            if (ObjectToValidate.Id.TypeExtensionId.HasValue && !ObjectToValidate.Id.TypeExtensionId.Value.Equals(System.Guid.Empty))
            {
                var typeExtension = ValidationContext.TypeExtensions.Dictionary.GetOrDefault(ObjectToValidate.Id.TypeExtensionId.Value, null);
                // A missing extension does not fall back to the type, so the list stays null and
                // the duplicate check is skipped.
                if (typeExtension == null)
                {
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), string.Format(Properties.Resources.Validation_PropertyOwnerTypeExtensionNotFound, ObjectToValidate.Id.TypeExtensionId), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }
                else
                {
                    propertyList = typeExtension.Properties;
                }
            }
            else if (!ObjectToValidate.Id.TypeId.Equals(System.Guid.Empty))
            {
                var type = ValidationContext.Types.Dictionary.GetOrDefault(ObjectToValidate.Id.TypeId, null);
                if (type == null)
                {
                    // nameof on a member chain yields only the last name, "TypeId", unlike the
                    // "Id" used by the other owner errors.
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id.TypeId), string.Format(Properties.Resources.Validation_PropertyOwnerTypeNotFound, ObjectToValidate.Id.TypeId), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }
                else
                {
                    propertyList = type.Properties;
                }
            }

            // When both ids are empty or the owner is not found, there is no list and no duplicate
            // check.
            if (propertyList != null)
            {
                // Names are compared case-sensitively against every other entry in the owner's
                // list; e.g. a second "Length" on the same type makes this property report a
                // duplicate.
                if (propertyList.Where(x => x != ObjectToValidate && x.Id.Name == ObjectToValidate.Id.Name).Any())
                {
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id.Name), string.Format(Properties.Resources.Validation_PropertyNameDuplicate, ObjectToValidate.Id.Name), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }
            }

            // check that the property type matches the value type of the enumeration
            if (ObjectToValidate.EnumTypeId.HasValue)
            {
                // An enum id not found in the context is not reported here; only a found enum type
                // is compared.
                var enumType = ValidationContext.EnumTypes.Dictionary.GetOrDefault(ObjectToValidate.EnumTypeId.Value, null);
                if (enumType != null)
                {
                    // This is exact type equality, stricter than the assignability test on default
                    // values: an enum valued as Int32 needs a property type of exactly Int32, and
                    // a null property type with a non-null enum value type also fails.
                    if (ObjectToValidate.PropertyType != enumType.ValueType)
                    {
                        validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), string.Format(Properties.Resources.Validation_PropertyEnumValueTypeNotMatch, enumType.ValueType, ObjectToValidate.EnumTypeId), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                    }
                }
            }

            // check type of the default value
            if (ObjectToValidate.PropertyType != null && ObjectToValidate.DefaultValue != null)
            {
                var defaultValueType = ObjectToValidate.DefaultValue.GetType();
                // Assignability lets the default be of the property type or a derived type;
                // property type Object accepts a string default, while property type Int32 rejects
                // a boxed Int64.
                if (!ObjectToValidate.PropertyType.IsAssignableFrom(defaultValueType))
                {
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.DefaultValue), string.Format(Properties.Resources.Validation_PropertyIncompatibleDefaultValue, ObjectToValidate.Id.Name, ObjectToValidate.DefaultValue, defaultValueType, ObjectToValidate.PropertyType), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }
            }

            // No check returns early, so the result holds every error found in one pass.
            return validationResult;
        }

        /// <summary>
        /// Same pattern as the enum name rules: a letter first, then letters, digits, underscores
        /// or dots, ending in any non-whitespace character, matched case-insensitively.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex propertyNameRegex = new System.Text.RegularExpressions.Regex(@"^[a-z][a-z\d_\.]*\S$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
    }
}
