/*
 * Checks a type's metadata against the other types in the data context. It requires a non-empty Id
 * and a base type that exists when one is given. It also requires a TypeName that is present,
 * matches the naming pattern and is not used by another type. All failures are collected as error
 * annotations on one new result rather than stopping at the first.
 */
using Melnotro.Data.XLibraries.Properties;
using Melnotro.Infrastructure.Validation;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    internal class TypeMetadataValidator
        : ValidatorBase<TypeMetadata, DataContext>
    {
        public TypeMetadataValidator(TypeMetadata objectToValidate, DataContext validationContext)
            : base(objectToValidate, validationContext)
        {
        }

        public override IValidationResult Validate()
        {
            var result = new ValidationResult<DataContext>(ValidationContext);

            if (ObjectToValidate.Id.Equals(Guid.Empty))
            {
                result.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "Id",
                    String.Format(Resources.Validation_TypeIdEmpty), ValidationSeverity.Error));
            }

            // An empty BaseTypeId means there is no base type, so the existence lookup only runs
            // when an id is set.
            if (! ObjectToValidate.BaseTypeId.Equals(Guid.Empty))
            {
                if (!ValidationContext.Types.ContainsKey(ObjectToValidate.BaseTypeId))
                {
                    result.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "BaseTypeId",
                        String.Format(Resources.Validation_TypeIdEmpty, ObjectToValidate.BaseTypeId), ValidationSeverity.Error));
                }
            }

            if (String.IsNullOrWhiteSpace(ObjectToValidate.TypeName))
            {
                result.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "TypeName",
                    String.Format(Resources.Validation_TypeNameEmpty), ValidationSeverity.Error));
            }
            else if (!typeNameRegex.IsMatch(ObjectToValidate.TypeName))
            {
                result.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "TypeName",
                    String.Format(Resources.Validation_TypeNameRules, ObjectToValidate.TypeName), ValidationSeverity.Error));
            }

            // Names are compared with string ==, which is ordinal and case-sensitive, so "Order"
            // and "order" are not duplicates even though the naming pattern ignores case. This
            // check also runs for blank names, so two types without a name each get both the empty
            // and the duplicate annotation.
            if (ValidationContext.Types.Where(x => x != ObjectToValidate && x.TypeName == ObjectToValidate.TypeName).Any())
            {
                result.Annotations.Add(new ValidationAnnotation(ObjectToValidate, "TypeName",
                    String.Format(Resources.Validation_TypeNameDuplicate, ObjectToValidate.TypeName), ValidationSeverity.Error));
            }

            return result;
        }

        /// <summary>
        /// The pattern needs a letter first, then letters, digits, underscores or dots, and any
        /// non-whitespace last character, so names must have at least two characters. "ab-"
        /// matches, while "A", "1ab" and "a-b" do not.
        /// </summary>
        private static readonly Regex typeNameRegex = new Regex(@"^[a-z][a-z\d_\.]*\S$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
    }
}
