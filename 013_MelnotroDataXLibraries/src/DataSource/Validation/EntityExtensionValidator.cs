using System.Linq;

using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    /// <summary>
    ///     Validates <see cref="EntityExtension"/> values.
    /// </summary>
    /// <seealso cref="Melnotro.Infrastructure.Validation.ValidatorBase{EntityExtension, DataContext}" />
    internal class EntityExtensionValidator : Melnotro.Infrastructure.Validation.ValidatorBase<EntityExtension, DataContext>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="EntityExtensionValidator" /> class.
        /// </summary>
        /// <param name="objectToValidate">The entity to validate.</param>
        /// <param name="validationContext">The context to validate within.</param>
        public EntityExtensionValidator(EntityExtension objectToValidate, DataContext validationContext)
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
            // Every check below only adds annotations and none returns early, so one call reports
            // all problems of this extension at once.
            var validationResult = new Melnotro.Infrastructure.Validation.ValidationResult<DataContext>(ValidationContext);

            // check for empty entity extension id
            if (ObjectToValidate.Id.Equals(System.Guid.Empty))
            {
                // Id is compared to Guid.Empty as a whole, and its EntityId and TypeExtensionId
                // parts are then checked on their own, so an extension can collect up to three id
                // errors.
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), Properties.Resources.Validation_EntityExtensionIdEmpty, Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // check for empty entity id
            if (ObjectToValidate.Id.EntityId.Equals(System.Guid.Empty))
            {
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), Properties.Resources.Validation_EntityExtensionEntityIdEmpty, Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // check for empty type extension id
            if (ObjectToValidate.Id.TypeExtensionId.Equals(System.Guid.Empty))
            {
                // With no type extension id there is nothing to look up, so the property checks
                // are skipped entirely.
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), Properties.Resources.Validation_EntityTypeExtensionIdEmpty, Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }
            else
            {
                // lookup entity type extension in context
                var typeExtension = ValidationContext.TypeExtensions.Dictionary.GetOrDefault(ObjectToValidate.Id.TypeExtensionId, null);
                // An unknown type extension leaves no metadata to check the properties against, so
                // only this error is reported and no property is flagged as undefined.
                if (typeExtension == null)
                {
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id.TypeExtensionId), string.Format(Properties.Resources.Validation_EntityTypeExtensionNotFound, ObjectToValidate.Id.TypeExtensionId), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }
                else
                {
                    // collect name of all properties to check whether there is a violation of a 'RequiredProperty' constraint
                    var definedProperties = new System.Collections.Generic.HashSet<DataContracts.PropertyId>();
                    // Every defined property is checked even when the extension carries no value
                    // for it; the lookup then yields the default, which the value validator
                    // receives as is.
                    foreach (var definedProperty in typeExtension.Properties)
                    {
                        // check every defined property
                        var valueObject = ObjectToValidate.Properties.GetOrDefault(definedProperty.Id);
                        // The final false is passed the same way by the entity validator, so both
                        // kinds of record are checked with the same setting.
                        PropertyValueValidator.ValidatePropertyValue(ObjectToValidate, valueObject, definedProperty, validationResult, false);

                        // mark as checked
                        definedProperties.Add(definedProperty.Id);
                    }

                    // all properties in the metadata are checked, report an error for left-overs
                    foreach (var unknownPropertyId in ObjectToValidate.Properties.Keys.Except(definedProperties))
                    {
                        // Keys left over after removing the defined ids have no metadata, so each
                        // gets its own error named after the indexer entry for that key.
                        validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, Infrastructure.Collections.CollectionHelper.GetIndexerPropertyName(unknownPropertyId), string.Format(Properties.Resources.Validation_EntityPropertyNotDefined, unknownPropertyId), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                    }
                }
            }

            return validationResult;
        }
    }
}
