/*
 * Validates an enum type definition against the data context and gathers every rule violation as
 * an error annotation in one result. It checks the id, the name's form and its uniqueness among
 * the context's enum types, that a value type is set, and then each listed value for a
 * well-formed, unique name and a value whose runtime type fits the declared value type. Both name
 * patterns are the same expression held in separate static fields, built once and shared by all
 * instances.
 */
using System.Linq;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    /// <summary>
    ///     Validates <see cref="EnumTypeMetadata"/> values.
    /// </summary>
    /// <seealso cref="Melnotro.Infrastructure.Validation.ValidatorBase{EnumTypeMetadata, DataContext}" />
    internal class EnumTypeMetadataValidator : Melnotro.Infrastructure.Validation.ValidatorBase<EnumTypeMetadata, DataContext>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="EnumTypeMetadataValidator" /> class.
        /// </summary>
        /// <param name="objectToValidate">The enum to validate.</param>
        /// <param name="validationContext">The context to validate within.</param>
        public EnumTypeMetadataValidator(EnumTypeMetadata objectToValidate, DataContext validationContext)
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
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.Id), string.Format(Properties.Resources.Validation_TypeIdEmpty), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // check for empty name
            if (string.IsNullOrWhiteSpace(ObjectToValidate.EnumName))
            {
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.EnumName), string.Format(Properties.Resources.Validation_TypeNameEmpty), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }
            else if (!enumTypeNameRegex.IsMatch(ObjectToValidate.EnumName))
            {
                // Reached only for a non-blank name, so a null or whitespace name gets just the
                // empty-name error and never the rules error.
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.EnumName), string.Format(Properties.Resources.Validation_TypeNameRules, ObjectToValidate.EnumName), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // check duplication names
            if (ValidationContext.EnumTypes.Where(x => x != ObjectToValidate && x.EnumName == ObjectToValidate.EnumName).Any())
            {
                // Names are compared with case-sensitive string equality against every other enum
                // type in the context, so "Color" and "color" do not collide, and this check runs
                // even when the name already failed the checks above.
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.EnumName), string.Format(Properties.Resources.Validation_TypeNameDuplicate, ObjectToValidate.EnumName), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // check value type
            if (ObjectToValidate.ValueType == null)
            {
                // A null value type does not stop validation; the per-value type check below is
                // skipped for every value.
                validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(ObjectToValidate, nameof(ObjectToValidate.ValueType), string.Format(Properties.Resources.Validation_EnumValueTypeNull), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
            }

            // validate enumeration values
            foreach (var enumValue in ObjectToValidate.Values)
            {
                // check name empty
                if (string.IsNullOrEmpty(enumValue.Name))
                {
                    // IsNullOrEmpty lets a whitespace-only value name through to the pattern
                    // check, where it fails with the rules error instead of this one.
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(enumValue, nameof(enumValue.Name), string.Format(Properties.Resources.Validation_EnumValueNameEmpty, ObjectToValidate.EnumName), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }
                else if (!enumValueNameRegex.IsMatch(enumValue.Name))
                {
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(enumValue, nameof(enumValue.Name), string.Format(Properties.Resources.Validation_EnumValueNameRules, enumValue.Name, ObjectToValidate.EnumName), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }

                // check name duplication
                if (ObjectToValidate.Values.Where(x => x != enumValue && x.Name == enumValue.Name).Any())
                {
                    // Each value is compared with all the others, so a name used twice yields two
                    // annotations, one on each value, and the work grows with the square of the
                    // value count.
                    validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(enumValue, nameof(enumValue.Name), string.Format(Properties.Resources.Validation_EnumValueNameDuplicate, enumValue.Name, ObjectToValidate.EnumName), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                }

                // Null values and a missing value type both skip the compatibility check, so
                // neither produces an error here.
                if (enumValue.Value != null && ObjectToValidate.ValueType != null)
                {
                    var valueType = enumValue.Value.GetType();
                    // The value's runtime type must be the declared value type or derive from or
                    // implement it; with Int32 declared, a boxed Int32 passes and a boxed Int64
                    // fails.
                    if (!ObjectToValidate.ValueType.IsAssignableFrom(valueType))
                    {
                        validationResult.Annotations.Add(new Melnotro.Infrastructure.Validation.ValidationAnnotation(enumValue, nameof(enumValue.Value), string.Format(Properties.Resources.Validation_EnumIncompatibleValue, enumValue.Name, enumValue, valueType, ObjectToValidate.ValueType), Melnotro.Infrastructure.Validation.ValidationSeverity.Error));
                    }
                }
            }

            return validationResult;
        }

        /// <summary>
        /// With IgnoreCase the pattern needs a letter first, then letters, digits, underscores or
        /// dots, and a final non-whitespace character, so a name has at least two characters:
        /// "Color" and "a_1" pass, "A" and "1Color" fail, and "Color-" passes because the last
        /// character may be any non-whitespace.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex enumTypeNameRegex = new System.Text.RegularExpressions.Regex(@"^[a-z][a-z\d_\.]*\S$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant);

        /// <summary>
        /// Same pattern as for the type name, so value names follow identical rules, e.g. "Red"
        /// passes and "R" fails.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex enumValueNameRegex = new System.Text.RegularExpressions.Regex(@"^[a-z][a-z\d_\.]*\S$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
    }
}
