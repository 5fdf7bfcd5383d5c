/*
 * Members an object exposes for validation: an initialized flag, a per-property trigger check,
 * three sources of validation results, and a disposable scope for result updates.
 */
using Melnotro.Infrastructure.Validation;
using System;

namespace Melnotro.Infrastructure.Wpf.Validation
{
  public interface IValidableObject
  {
    bool IsInitialized { get; }

    bool ShouldPropertyTriggerValidation(string propertyName);

    IValidationResult ValidateCore();
    IValidationResult ExternalValidateCore();
    IValidationResult GetOverallValidationResult();
    IDisposable BeginValidationResultUpdateScope();
  }
}
