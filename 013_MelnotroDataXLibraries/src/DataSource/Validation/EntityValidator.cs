using System.Linq;

using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    /// <summary>
    ///     Validates <see cref="Entity"/> values.
    /// </summary>
    /// <seealso cref="Melnotro.Infrastructure.Validation.ValidatorBase{Entity, DataContext}" />
    internal class EntityValidator : Melnotro.Infrastructure.Validation.ValidatorBase<Entity, DataContext>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="EntityValidator" /> class.
        /// </summary>
        /// <param name="objectToValidate">The entity to validate.</param>
        /// <param name="validationContext">The context to validate within.</param>
        public EntityValidator(Entity objectToValidate, DataContext validationContext)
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
            // All checks run in sequence without returning early, so a single result lists every
            // problem found on the entity.
            var validationResult = new Melnotro.Infrastructure.Validation.ValidationResult<DataContext>(ValidationContext);

            // check for empty id
            if (ObjectToValidate.Id.Equals(System.Guid.Empty))
            {
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), Properties.Resources.Validation_EntityIdEmpty, Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // check for empty type id
            if (ObjectToValidate.TypeId.Equals(System.Guid.Empty))
            {
                // With no type id there is no metadata to look up, so the property checks are
                // skipped.
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.TypeId), Properties.Resources.Validation_EntityTypeIdEmpty, Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }
            else
            {
                // lookup entity type
                var type = ValidationContext.Types.Dictionary.GetOrDefault(ObjectToValidate.TypeId, null);
                if (type == null)
                {
                    // If the type is missing, no property is reported as undefined, because there
                    // is nothing to compare against.
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.TypeId), string.Format(Properties.Resources.Validation_EntityTypeNotFound, ObjectToValidate.TypeId), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }
                else
                {
                    // collect name of all properties to check whether there is a violation of a 'RequiredProperty' constraint
                    var definedProperties = new System.Collections.Generic.HashSet<DataContracts.PropertyId>();
                    // The defined set is taken from the aggregated default properties of the type,
                    // and values are read from the aggregated properties of the entity, so the two
                    // sides are built the same way.
                    foreach (var definedProperty in type.AggregatedProperties.DefaultProperties)
                    {
                        // check every defined property
                        var valueObject = ObjectToValidate.AggregatedProperties.GetOrDefault(definedProperty.Id);
                        // A defined property with no value on the entity still reaches the value
                        // validator, with the default from the lookup.
                        PropertyValueValidator.ValidatePropertyValue(ObjectToValidate, valueObject, definedProperty, validationResult, false);

                        // mark as checked
                        definedProperties.Add(definedProperty.Id);
                    }

                    // all properties in the metadata are checked, report an error for left-overs
                    foreach (var unknownPropertyId in ObjectToValidate.Properties.Keys.Except(definedProperties))
                    {
                        // Only the entity's own Properties are checked for left-overs, not the
                        // aggregated ones, so any extra key in that collection is an error.
                        validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, Infrastructure.Collections.CollectionHelper.GetIndexerPropertyName(unknownPropertyId), string.Format(Properties.Resources.Validation_EntityPropertyNotDefined, unknownPropertyId), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                    }
                }
            }

            return validationResult;
        }
    }
}
