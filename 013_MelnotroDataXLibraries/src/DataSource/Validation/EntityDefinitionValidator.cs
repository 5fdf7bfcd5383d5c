/*
 * Checks one entity definition against a DataContext and records each problem as an error
 * annotation instead of throwing. An empty Id or TypeId is reported as an error. A non-empty
 * TypeId is looked up among the context's types. When that type is found, each default property
 * from its aggregated properties is checked against the value the entity stores. Any stored
 * property name the type does not define is then reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    internal class EntityDefinitionValidator
        : ValidatorBase<IEntityDefinition, DataContext>
    {
        public EntityDefinitionValidator(IEntityDefinition objectToValidate, DataContext validationContext) 
            : base(objectToValidate, validationContext)
        {
        }

        public override IValidationResult Validate()
        {
            var validationResult = new ValidationResult<DataContext>(ValidationContext);

            if (ObjectToValidate.Id.Equals(Guid.Empty))
            {
                validationResult.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "Id", Properties.Resources.Validation_EntityIdEmpty, ValidationSeverity.Error));
            }

            if (ObjectToValidate.TypeId.Equals(Guid.Empty))
            {
                validationResult.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "TypeId", Properties.Resources.Validation_EntityTypeIdEmpty, ValidationSeverity.Error));
            }
            else
            {
                // The lookup gives null when the ID has no type in the context, which leads to the
                // not-found annotation below.
                var type = ValidationContext.Types.Dictionary.GetOrDefault(ObjectToValidate.TypeId);
                if (type == null)
                {
                    validationResult.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "TypeId", string.Format(Properties.Resources.Validation_EntityTypeNotFound, ObjectToValidate.TypeId), ValidationSeverity.Error));
                }
                else
                {
                    var definedPropertyNames = new HashSet<string>();
                    foreach (var property in  type.AggregatedProperties.DefaultProperties)
                    {
                        // A property the entity does not store gives null here, so every defined
                        // property is still passed to the value check, including missing ones.
                        object propertyValue = ObjectToValidate.Properties.GetOrDefault(property.PropertyName);
                        
                        PropertyValueValidator.ValidatePropertyValue(ObjectToValidate, propertyValue, property, validationResult, false);

                        definedPropertyNames.Add(property.PropertyName);
                    }

                    // Set difference: for example, stored keys {A, B, X} against defined names {A,
                    // B} reports only X, under an indexer-style property name.
                    foreach (var unknownPropertyName in ObjectToValidate.Properties.Keys.Except(definedPropertyNames))
                    {
                        validationResult.Annotations.Add(new ValidationAnnotation(
                            ObjectToValidate, 
                            CollectionHelper.GetIndexerPropertyName(unknownPropertyName), 
                            string.Format(Properties.Resources.Validation_EntityPropertyNotDefined, unknownPropertyName), 
                            ValidationSeverity.Error));
                    }
                }
            }

            return validationResult;
        }
    }



}
