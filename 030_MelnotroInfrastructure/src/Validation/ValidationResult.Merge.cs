using System.Linq;

namespace Melnotro.Infrastructure.Validation
{
    /// <summary>
    /// Keeps one result up to date from the results of single objects: the annotations of a target
    /// are cleared before it is validated again, and its new result is merged in.
    /// </summary>
    public partial class ValidationResult
    {
        /// <summary>
        /// Removes every annotation whose target is <paramref name="target"/>.
        /// </summary>
        public void ClearForTarget(object target)
        {
            foreach (var annotation in Annotations.Keys.Where(a => Equals(a.Target, target)).ToList())
                Annotations.Remove(annotation);
        }

        /// <summary>
        /// Adds the annotations of <paramref name="other"/>; an equal annotation already held is kept once.
        /// </summary>
        public void Merge(IValidationResult other)
        {
            foreach (var annotation in other.Annotations.ToList())
                Add(annotation);
        }
    }
}
