using System;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.Infrastructure.Wpf.Validation
{
  /// <summary>
  /// Validates an IValidableObject and keeps its last result. With AutoValidationEnabled, a property
  /// change of an initialized owner validates again, unless the owner excludes that property.
  /// </summary>
  public class ValidationManager
  {
    private readonly IValidableObject owner;
    private IValidationResult validationResult;

    public ValidationManager(IValidableObject owner)
    {
      this.owner = owner ?? throw new ArgumentNullException(nameof(owner));
    }

    public bool AutoValidationEnabled { get; set; } = true;

    /// <summary>
    /// The result of the last validation; null before the first one.
    /// </summary>
    public IValidationResult ValidationResult
    {
      get { return validationResult; }
      private set
      {
        if (ReferenceEquals(validationResult, value))
          return;
        validationResult = value;
        ValidationResultChanged?.Invoke(this, EventArgs.Empty);
      }
    }

    public bool HasErrors => ValidationResult?.HasErrors ?? false;

    public event EventHandler ValidationResultChanged;

    public IValidationResult Validate()
    {
      using (owner.BeginValidationResultUpdateScope())
      {
        ValidationResult = owner.GetOverallValidationResult();
      }
      return ValidationResult;
    }

    public void OnPropertyChanged(string propertyName)
    {
      if (AutoValidationEnabled && owner.IsInitialized && owner.ShouldPropertyTriggerValidation(propertyName))
        Validate();
    }
  }
}
