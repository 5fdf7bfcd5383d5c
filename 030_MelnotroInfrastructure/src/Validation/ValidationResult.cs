/*
 * Holds the annotations of a validation run in a dictionary keyed by each annotation, so an
 * annotation added twice takes one entry. Every query reads Annotations.Keys and returns a list
 * built at call time, so a list already handed out does not follow later additions or removals.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Infrastructure.Validation
{
    /// <summary>
    /// The annotations of a validation run. <see cref="Annotations"/> is observable, so the
    /// annotations added and removed in a transaction can be tracked per target.
    /// </summary>
    public partial class ValidationResult : IValidationResult
    {
        /// <summary>
        /// The context defaults to null, is fixed from here on, and is passed on to the copy by
        /// Clone.
        /// </summary>
        public ValidationResult(object validationContext = null)
        {
            ValidationContext = validationContext;
        }

        public object ValidationContext { get; }

        /// <summary>
        /// The annotations, each stored under itself.
        /// </summary>
        public ObservableDictionary<ValidationAnnotation, ValidationAnnotation> Annotations { get; } =
            new ObservableDictionary<ValidationAnnotation, ValidationAnnotation>();

        /// <summary>
        /// Builds the Errors list and tests it for any entry, so an empty result gives false.
        /// </summary>
        public bool HasErrors => Errors.Any();

        /// <summary>
        /// Null names and repeats are dropped: annotations on Name, on Name again and on no
        /// property give the single entry Name.
        /// </summary>
        public IEnumerable<string> AnnotatedProperties => Annotations.Keys.Select(a => a.PropertyName).Where(p => p != null).Distinct().ToList();

        IEnumerable<ValidationAnnotation> IValidationResult.Annotations => Annotations.Keys;

        public IEnumerable<ValidationAnnotation> Errors => Annotations.Keys.Where(a => a.Severity == ValidationSeverity.Error).ToList();

        public IEnumerable<ValidationAnnotation> Warnings => Annotations.Keys.Where(a => a.Severity == ValidationSeverity.Warning).ToList();

        public IEnumerable<ValidationAnnotation> Infos => Annotations.Keys.Where(a => a.Severity == ValidationSeverity.Info).ToList();

        public void Add(ValidationAnnotation annotation)
        {
            // Indexer assignment rather than adding, so an annotation equal to one already held
            // takes that entry instead of a second one.
            Annotations[annotation] = annotation;
        }

        /// <summary>
        /// Passing null matches the annotations with no property name, since == on two null strings
        /// is true.
        /// </summary>
        public IEnumerable<ValidationAnnotation> GetAnnotationsForProperty(string propertyName) =>
            Annotations.Keys.Where(a => a.PropertyName == propertyName).ToList();

        /// <summary>
        /// object.Equals matches two nulls and otherwise asks the target's own Equals, so an equal
        /// but different object also matches.
        /// </summary>
        public IEnumerable<ValidationAnnotation> GetAnnotationsForTarget(object target) =>
            Annotations.Keys.Where(a => Equals(a.Target, target)).ToList();

        public IEnumerable<ValidationAnnotation> GetErrorsForProperty(string propertyName) =>
            GetAnnotationsForProperty(propertyName).Where(a => a.Severity == ValidationSeverity.Error).ToList();

        public IEnumerable<ValidationAnnotation> GetErrorsForTarget(object target) =>
            GetAnnotationsForTarget(target).Where(a => a.Severity == ValidationSeverity.Error).ToList();

        /// <summary>
        /// A copy holding the same annotations; later changes to either do not show in the other.
        /// </summary>
        public ValidationResult Clone()
        {
            // The copy gets a dictionary of its own, so Add or ClearForTarget on one leaves the
            // other unchanged.
            var clone = new ValidationResult(ValidationContext);
            foreach (var annotation in Annotations.Keys)
                clone.Add(annotation);
            return clone;
        }

        public override string ToString()
        {
            return string.Join("; ", Annotations.Keys.Select(a => a.ToString()));
        }
    }
}
