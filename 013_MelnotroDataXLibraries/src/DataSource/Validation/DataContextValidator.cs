using Melnotro.Infrastructure.Validation;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    /// <summary>
    /// Validator class to validate <see cref="DataContext"/> object of XLibrary Manager data source using default logic provided by XLibrary infrastructure.
    /// </summary>
    internal class DataContextValidator
        : ValidatorBase<DataContext>
    {
        /// <summary>
        /// Validates a whole DataContext by asking the provider for a validator per contained item.
        /// </summary>
        public DataContextValidator(DataContext objectToValidate, IValidatorProvider validatorProvider)
            : base(objectToValidate)
        {
            ValidatorProvider = validatorProvider;
        }

        protected IValidatorProvider ValidatorProvider
        {
            get;
        }

        /// <summary>
        /// Validates the specified object.
        /// </summary>
        /// <returns>Validation result.</returns>
        public override IValidationResult Validate()
        {
            // All item results are merged into this one result, so one failing item does not stop
            // the rest from being checked.
            var result = new ValidationResult();
            
            // Enum types come first, then type metadata, then entities, each followed by its
            // extensions; this sets the order of annotations in the result.
            foreach (var enumType in ObjectToValidate.EnumTypes)
            {
                ValidateEnumType(enumType, result);
            }

            foreach (var enumTypeExtension in ObjectToValidate.EnumTypeExtensions)
            {
                ValidateEnumTypeExtension(enumTypeExtension, result);
            }

            foreach (var type in ObjectToValidate.Types)
            {
                ValidateType(type, result);
            }

            foreach (var typeExtension in ObjectToValidate.TypeExtensions)
            {
                ValidateTypeExtension(typeExtension, result);
            }

            foreach (var entity in ObjectToValidate.Entities)
            {
                ValidateEntity(entity, result);
            }

            foreach (var entityExtension in ObjectToValidate.EntityExtensions)
            {
                ValidateEntityExtension(entityExtension, result);
            }

            return result;
        }

        /// <summary>
        /// Validates the specified enum type.
        /// </summary>
        /// <param name="enumType">The enum type.</param>
        /// <param name="validationResult">The validation result.</param>
        public void ValidateEnumType(EnumTypeMetadata enumType, ValidationResult validationResult)
        {
            // A null validator or a null result is skipped, so an item kind with no registered
            // validator adds nothing and raises no error.
            var validator = ValidatorProvider.GetValidatorFor<EnumTypeMetadata, DataContext>(enumType, ObjectToValidate, null);

            var enumTypeValidationResult = validator?.Validate();

            if (enumTypeValidationResult != null)
            {
                validationResult.Merge(enumTypeValidationResult);
            }
        }

        /// <summary>
        /// Validates the specified enum type extension.
        /// </summary>
        /// <param name="enumTypeExtension">The enum type extension.</param>
        /// <param name="validationResult">The validation result.</param>
        public void ValidateEnumTypeExtension(EnumTypeExtensionMetadata enumTypeExtension, ValidationResult validationResult)
        {
            // Same pattern as for enum types: no validator means no annotations.
            var validator = ValidatorProvider.GetValidatorFor<EnumTypeExtensionMetadata, DataContext>(enumTypeExtension, ObjectToValidate, null);

            var enumTypeExtensionValidationResult = validator?.Validate();

            if (enumTypeExtensionValidationResult != null)
            {
                validationResult.Merge(enumTypeExtensionValidationResult);
            }
        }

        /// <summary>
        /// Validates the specified type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="validationResult">The validation result.</param>
        public void ValidateType(TypeMetadata type, ValidationResult validationResult)
        {
            // Type metadata is validated against the whole context passed as validation context.
            var validator = ValidatorProvider.GetValidatorFor<TypeMetadata, DataContext>(type, ObjectToValidate, null);

            var typeValidationResult = validator?.Validate();

            if (typeValidationResult != null)
            {
                validationResult.Merge(typeValidationResult);
            }
        }

        /// <summary>
        /// Validates the specified type extension.
        /// </summary>
        /// <param name="typeExtension">The type extension.</param>
        /// <param name="validationResult">The validation result.</param>
        public void ValidateTypeExtension(TypeExtensionMetadata typeExtension, ValidationResult validationResult)
        {
            // Type extensions are validated on their own, with no check against their base type
            // here.
            var validator = ValidatorProvider.GetValidatorFor<TypeExtensionMetadata, DataContext>(typeExtension, ObjectToValidate, null);

            var typeExtensionValidationResult = validator?.Validate();

            if (typeExtensionValidationResult != null)
            {
                validationResult.Merge(typeExtensionValidationResult);
            }
        }

        /// <summary>
        /// Validates the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="validationResult">The validation result.</param>
        public void ValidateEntity(Entity entity, ValidationResult validationResult)
        {
            // Entities are resolved through the IValidator for Entity, DataContext registration.
            var validator = ValidatorProvider.GetValidatorFor<Entity, DataContext>(entity, ObjectToValidate, null);

            var entityValidationResult = validator?.Validate();

            if (entityValidationResult != null)
            {
                validationResult.Merge(entityValidationResult);
            }
        }

        /// <summary>
        /// Validates the specified entity extension.
        /// </summary>
        /// <param name="entityExtension">The entity extension.</param>
        /// <param name="validationResult">The validation result.</param>
        public void ValidateEntityExtension(EntityExtension entityExtension, ValidationResult validationResult)
        {
            // Entity extensions follow the same skip-on-null rule.
            var validator = ValidatorProvider.GetValidatorFor<EntityExtension, DataContext>(entityExtension, ObjectToValidate, null);

            var entityExtensionValidationResult = validator?.Validate();

            if (entityExtensionValidationResult != null)
            {
                validationResult.Merge(entityExtensionValidationResult);
            }
        }
    }
}
