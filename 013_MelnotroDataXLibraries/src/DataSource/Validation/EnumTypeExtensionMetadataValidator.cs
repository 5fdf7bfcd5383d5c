/*
 * Checks an enum type extension against the shared data context: its own id and the id of the enum
 * type it extends must be non-empty, that enum type must be registered in the context, and each
 * value the extension adds must have a runtime type that fits the extended enum's value type.
 * Every problem becomes an error annotation on one result object, so a single call reports all
 * failures instead of stopping at the first. Unlike the enum type validator, value names are not
 * checked here, only value types.
 */
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    /// <summary>
    ///     Validates <see cref="EnumTypeExtensionMetadata"/> values.
    /// </summary>
    /// <seealso cref="Melnotro.Infrastructure.Validation.ValidatorBase{EnumTypeExtensionMetadata, DataContext}" />
    internal class EnumTypeExtensionMetadataValidator : Melnotro.Infrastructure.Validation.ValidatorBase<EnumTypeExtensionMetadata, DataContext>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="EnumTypeExtensionMetadataValidator" /> class.
        /// </summary>
        /// <param name="objectToValidate">The enum to validate.</param>
        /// <param name="validationContext">The context to validate within.</param>
        public EnumTypeExtensionMetadataValidator(EnumTypeExtensionMetadata objectToValidate, DataContext validationContext)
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

            // check for empty id
            if (ObjectToValidate.Id.Equals(System.Guid.Empty))
            {
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), Properties.Resources.Validation_EnumTypeExtensionIdEmpty, Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // check value type
            if (ObjectToValidate.ExtendedEnumTypeId.Equals(System.Guid.Empty))
            {
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.ExtendedEnumTypeId), Properties.Resources.Validation_EnumTypeExtensionEnumTypeIdEmpty, Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }
            else
            {
                // A null lookup result means the id is not registered in the context; the loop
                // below still runs but skips its type check, so a missing enum type yields this
                // one error rather than one per value.
                var extendedEnumType = ValidationContext.EnumTypes.Dictionary.GetOrDefault(ObjectToValidate.ExtendedEnumTypeId, null);
                if (extendedEnumType == null)
                {
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.ExtendedEnumTypeId), string.Format(Properties.Resources.Validation_EnumTypeExtensionEnumTypeNotFound, ObjectToValidate.ExtendedEnumTypeId), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }

                // validate that values in the enumeration are compatible to the actual type of the enumeration
                foreach (var enumValue in ObjectToValidate.Values)
                {
                    // Null values are never flagged, and with no extended enum type found there is
                    // nothing to compare against.
                    if (enumValue.Value != null && extendedEnumType != null)
                    {
                        var valueType = enumValue.Value.GetType();
                        // IsAssignableFrom accepts the exact type, subclasses and implemented
                        // interfaces; with a value type of Int32 a boxed Int32 passes and a boxed
                        // Int64 fails, while a value type of Object accepts any non-null value.
                        if (!extendedEnumType.ValueType.IsAssignableFrom(valueType))
                        {
                            validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(enumValue, nameof(enumValue.Value), string.Format(Properties.Resources.Validation_EnumIncompatibleValue, extendedEnumType.EnumName, enumValue, valueType, extendedEnumType.ValueType), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                        }
                    }
                }
            }

            // When the extended enum type id is empty, the values are not examined at all, so the
            // result holds only the id errors.
            return validationResult;
        }
    }
}
