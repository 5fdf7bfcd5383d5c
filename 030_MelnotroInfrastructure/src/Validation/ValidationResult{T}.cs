/*
 * Gathers the annotations of one validation in a plain list, in the order they are added and with
 * repeats kept, unlike the dictionary-backed ValidationResult. Every query filters that list and
 * returns a new list, so a list already handed out does not follow later changes.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Validation
{
    /// <summary>
    /// The result a validator builds for one object within a validation context; annotations are
    /// added to <see cref="Annotations"/> in the order they are found.
    /// </summary>
    public class ValidationResult<TValidationContext> : IValidationResult<TValidationContext>
    {
        /// <summary>
        /// The context defaults to default(T), which is null when T is a class.
        /// </summary>
        public ValidationResult(TValidationContext validationContext = default(TValidationContext))
        {
            ValidationContext = validationContext;
        }

        public TValidationContext ValidationContext { get; }

        /// <summary>
        /// Non-generic callers get the context as object, boxed when T is a value type.
        /// </summary>
        object IValidationResult.ValidationContext => ValidationContext;

        public ICollection<ValidationAnnotation> Annotations { get; } = new List<ValidationAnnotation>();

        IEnumerable<ValidationAnnotation> IValidationResult.Annotations => Annotations;

        public bool HasErrors => Errors.Any();

        /// <summary>
        /// Null names and repeats are dropped: annotations on Name, Name and none give just Name.
        /// </summary>
        public IEnumerable<string> AnnotatedProperties => Annotations.Select(a => a.PropertyName).Where(p => p != null).Distinct().ToList();

        public IEnumerable<ValidationAnnotation> Errors => Annotations.Where(a => a.Severity == ValidationSeverity.Error).ToList();

        public IEnumerable<ValidationAnnotation> Warnings => Annotations.Where(a => a.Severity == ValidationSeverity.Warning).ToList();

        public IEnumerable<ValidationAnnotation> Infos => Annotations.Where(a => a.Severity == ValidationSeverity.Info).ToList();

        public IEnumerable<ValidationAnnotation> GetAnnotationsForProperty(string propertyName) =>
            Annotations.Where(a => a.PropertyName == propertyName).ToList();

        /// <summary>
        /// object.Equals matches two null targets and otherwise leaves the decision to the target's
        /// own Equals.
        /// </summary>
        public IEnumerable<ValidationAnnotation> GetAnnotationsForTarget(object target) =>
            Annotations.Where(a => Equals(a.Target, target)).ToList();

        public IEnumerable<ValidationAnnotation> GetErrorsForProperty(string propertyName) =>
            GetAnnotationsForProperty(propertyName).Where(a => a.Severity == ValidationSeverity.Error).ToList();

        public IEnumerable<ValidationAnnotation> GetErrorsForTarget(object target) =>
            GetAnnotationsForTarget(target).Where(a => a.Severity == ValidationSeverity.Error).ToList();

        public override string ToString()
        {
            return string.Join("; ", Annotations.Select(a => a.ToString()));
        }
    }
}
