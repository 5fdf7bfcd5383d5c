namespace Melnotro.Infrastructure.Validation
{
	/// <summary>
	/// An abstract validator.
	/// </summary>
	public interface IValidator
	{
		/// <summary>
		/// Gets the object to validate.
		/// </summary>
		/// <value>
		/// The object to validate.
		/// </value>
		object ObjectToValidate { get; }

		/// <summary>
		/// Gets the validation context.
		/// </summary>
		/// <value>
		/// The validation context.
		/// </value>
		object ValidationContext { get; }

		/// <summary>
		/// Performs validation and returns the validation result.
		/// </summary>
		/// <returns></returns>
		IValidationResult Validate();
	}

	/// <summary>
	/// A validator for specified object type.
	/// </summary>
	/// <typeparam name="TObject">The type of the object to be validated.</typeparam>
	public interface IValidator<out TObject> : IValidator
	{
		/// <summary>
		/// Gets the object to validate.
		/// </summary>
		/// <value>
		/// The object to validate.
		/// </value>
		new TObject ObjectToValidate { get; }
	}

	/// <summary>
	/// A validator for specified object type and specific validation context normally associated with an application-specific boundary condition.
	/// </summary>
	/// <typeparam name="TObject">The type of the object to validate.</typeparam>
	/// <typeparam name="TContext">The type of the validation context.</typeparam>
	public interface IValidator<out TObject, out TContext> : IValidator<TObject>, IValidator
	{
		/// <summary>
		/// Gets the validation context.
		/// </summary>
		/// <value>
		/// The validation context.
		/// </value>
		new TContext ValidationContext { get; }
	}
}
