/*
 * Checks an entity definition against its type's metadata and collects every problem as an error
 * annotation in a new result on each Validate call, without stopping at the first. Id and type are
 * checked first. If the type resolves, each defined property goes to the shared property value
 * validator, and every extra property the entity holds is reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.Properties;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Validation;
namespace Melnotro.Data.XLibraries.Validation
{
	public class EntityValidator : IValidator<IEntityDefinition>
	{
		private readonly ITypeMetadataProvider typeMetadataProvider;
		public EntityValidator(IEntityDefinition objectToValidate, ITypeMetadataProvider typeMetadataProvider, object validationContext = null)
		{
			ObjectToValidate = objectToValidate;
			this.typeMetadataProvider = typeMetadataProvider;
			ValidationContext = validationContext;
		}
		public IEntityDefinition ObjectToValidate { get; }
		/// <summary>
		/// Callers using the non-generic interface get the same entity.
		/// </summary>
		object IValidator.ObjectToValidate
		{
			get
			{
				return ObjectToValidate;
			}
		}
		public object ValidationContext { get; }
		public IValidationResult Validate()
		{
			ValidationResult validationResult = new ValidationResult(ValidationContext);
			// An empty Id is recorded but checking continues, so one result can hold both Id and
			// type errors.
			if (ObjectToValidate.Id.Equals(Guid.Empty))
			{
				validationResult.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "Id", Resources.Validation_EntityIdEmpty, ValidationSeverity.Error));
			}
			if (ObjectToValidate.TypeId.Equals(Guid.Empty))
			{
				validationResult.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "TypeId", Resources.Validation_EntityTypeIdEmpty, ValidationSeverity.Error));
			}
			else
			{
				// The lookup runs only for a non-empty TypeId, so an empty TypeId never also
				// yields a not-found error.
				ITypeMetadata typeMetadata = typeMetadataProvider.GetTypeMetadata(ObjectToValidate.TypeId);
				if (typeMetadata == null)
				{
					validationResult.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "TypeId", string.Format(Resources.Validation_EntityTypeNotFound, ObjectToValidate.TypeId), ValidationSeverity.Error));
				}
				else
				{
					HashSet<string> hashSet = new HashSet<string>();
					foreach (IPropertyMetadata propertyMetadata in typeMetadata.DefaultProperties)
					{
						object propertyValue = ObjectToValidate.Properties.GetOrDefault(propertyMetadata.PropertyName);
						PropertyValueValidator.ValidatePropertyValue(ObjectToValidate, propertyValue, propertyMetadata, validationResult, false);
						hashSet.Add(propertyMetadata.PropertyName);
					}
					// Example: if the type defines Name and Age and the entity holds Name and
					// Color, Name and Age were validated above and only Color is reported here.
					foreach (string item in ObjectToValidate.Properties.Keys.Except(hashSet))
					{
						validationResult.Annotations.Add(new ValidationAnnotation(ObjectToValidate, item.GetIndexerPropertyName(), string.Format(Resources.Validation_EntityPropertyNotDefined, item), ValidationSeverity.Error));
					}
				}
			}
			return validationResult;
		}
	}
}
