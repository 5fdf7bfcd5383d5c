using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.Infrastructure.Wpf.Validation
{
  /// <summary>
  /// The annotations of several validation results taken together; null results are skipped.
  /// </summary>
  public class AggregateValidationResult : IValidationResult
  {
    private readonly ValidationAnnotation[] annotations;

    public AggregateValidationResult(object validationContext, params IValidationResult[] results)
    {
      ValidationContext = validationContext;
      annotations = results.Where(x => x != null).SelectMany(x => x.Annotations).Distinct().ToArray();
    }

    public object ValidationContext { get; }

    public bool HasErrors => Errors.Any();

    public IEnumerable<string> AnnotatedProperties => annotations.Select(x => x.PropertyName).Where(x => x != null).Distinct();

    public IEnumerable<ValidationAnnotation> Annotations => annotations;

    public IEnumerable<ValidationAnnotation> Errors => annotations.Where(x => x.Severity == ValidationSeverity.Error);

    public IEnumerable<ValidationAnnotation> Warnings => annotations.Where(x => x.Severity == ValidationSeverity.Warning);

    public IEnumerable<ValidationAnnotation> Infos => annotations.Where(x => x.Severity == ValidationSeverity.Info);

    public IEnumerable<ValidationAnnotation> GetAnnotationsForProperty(string propertyName) => annotations.Where(x => x.PropertyName == propertyName);

    public IEnumerable<ValidationAnnotation> GetAnnotationsForTarget(object target) => annotations.Where(x => Equals(x.Target, target));

    public IEnumerable<ValidationAnnotation> GetErrorsForProperty(string propertyName) => Errors.Where(x => x.PropertyName == propertyName);

    public IEnumerable<ValidationAnnotation> GetErrorsForTarget(object target) => Errors.Where(x => Equals(x.Target, target));
  }
}
