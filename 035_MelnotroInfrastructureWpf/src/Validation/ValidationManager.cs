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
    private bool validating;

    public ValidationManager(IValidableObject owner)
    {
      this.owner = owner ?? throw new ArgumentNullException(nameof(owner));
    }

    public bool AutoValidationEnabled { get; set; } = true;

    /// <summary>
    /// The object whose validation the owner's external validation reports (a DI control
    /// validates nothing without one).
    /// </summary>
    public object ExternalValidationTarget { get; set; }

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

    /// <summary>
    /// A change notified while validating (such as the new result itself) does not validate again.
    /// </summary>
    public IValidationResult Validate()
    {
      if (validating)
        return ValidationResult;
      validating = true;
      try
      {
        using (owner.BeginValidationResultUpdateScope())
        {
          ValidationResult = owner.GetOverallValidationResult();
        }
      }
      finally
      {
        validating = false;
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
