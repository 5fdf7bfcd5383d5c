/*
 * Checks a type extension's metadata against the data context. Its Id must be non-empty, and its
 * ExtendedTypeId must be non-empty and must name a type in the context's Types dictionary. Each
 * failure becomes a separate error annotation on a new result tied to the context.
 */
using Melnotro.Data.XLibraries.Properties;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Validation;
using System;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    internal class TypeExtensionMetadataValidator
        : ValidatorBase<TypeExtensionMetadata, DataContext>
    {
        public TypeExtensionMetadataValidator(TypeExtensionMetadata objectToValidate, DataContext validationContext)
            : base(objectToValidate, validationContext)
        {
        }

        public override IValidationResult Validate()
        {
            var result = new ValidationResult<DataContext>(ValidationContext);

            if (ObjectToValidate.Id.Equals(Guid.Empty))
            {
                result.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "Id",
                    Resources.Validation_TypeExtensionIdEmpty, ValidationSeverity.Error));
            }
            
            // An empty ExtendedTypeId is reported once, and the lookup below is skipped for it.
            if (ObjectToValidate.ExtendedTypeId.Equals(Guid.Empty))
            {
                result.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "ExtendedTypeId",
                    Resources.Validation_TypeExtensionTypeIdEmpty, ValidationSeverity.Error));
            }
            else if (ValidationContext.Types.Dictionary.GetOrDefault(ObjectToValidate.ExtendedTypeId, null) == null)
            {
                // This is reached only for a non-empty id. A null lookup result, which is the
                // default passed to GetOrDefault, means the context has no type with that id.
                result.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "ExtendedTypeId",
                    String.Format(Resources.Validation_TypeExtensionTypeNotFound, ObjectToValidate.ExtendedTypeId), ValidationSeverity.Error));
            }
            
            return result;
        }
    }
}
