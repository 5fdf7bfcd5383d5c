using System.Collections.Generic;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Validation
{
	/// <summary>
	/// The validation result.
	/// </summary>
	/// <seealso cref="System.Collections.Generic.IEnumerable{T}" />
	public interface IValidationResult
	{
		/// <summary>
		/// Gets the validation context.
		/// </summary>
		/// <value>
		/// The validation context.
		/// </value>
		[CanBeNull]
		object ValidationContext { get; }

		/// <summary>
		/// Determines whether this result instance has any errors (<see cref="ValidationSeverity.Error"/> or <see cref="ValidationSeverity.Warning"/> annotations).
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance has any errors; otherwise, <c>false</c>.
		/// </value>
		bool HasErrors { get; }

		/// <summary>
		/// Gets the annotated properties.
		/// </summary>
		/// <value>
		/// The annotated properties.
		/// </value>
		[NotNull]
		IEnumerable<string> AnnotatedProperties { get; }

		/// <summary>
		/// Gets the annotations.
		/// </summary>
		/// <value>
		/// The annotations.
		/// </value>
		[NotNull]
		IEnumerable<ValidationAnnotation> Annotations { get; }

		/// <summary>
		/// Gets the annotations with <see cref="ValidationSeverity.Error"/> severity.
		/// </summary>
		/// <value>
		/// The annotations.
		/// </value>
		[NotNull]
		IEnumerable<ValidationAnnotation> Errors { get; }

		/// <summary>
		/// Gets the annotations with <see cref="ValidationSeverity.Warning"/> severity.
		/// </summary>
		/// <value>
		/// The annotations.
		/// </value>
		[NotNull]
		IEnumerable<ValidationAnnotation> Warnings { get; }

		/// <summary>
		/// Gets the annotations with <see cref="ValidationSeverity.Info"/> severity.
		/// </summary>
		/// <value>
		/// The annotations.
		/// </value>
		[NotNull]
		IEnumerable<ValidationAnnotation> Infos { get; }

		/// <summary>
		/// Retrieves annotations for specified property.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns></returns>
		[NotNull]
		IEnumerable<ValidationAnnotation> GetAnnotationsForProperty(string propertyName);

		/// <summary>
		/// Retrieves annotations for specified target.
		/// </summary>
		/// <param name="target">The target object.</param>
		/// <returns></returns>
		[NotNull]
		IEnumerable<ValidationAnnotation> GetAnnotationsForTarget(object target);

		/// <summary>
		/// Retrieves errors for specified property.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns></returns>
		[NotNull]
		IEnumerable<ValidationAnnotation> GetErrorsForProperty(string propertyName);

		/// <summary>
		/// Retrieves errors for specified target.
		/// </summary>
		/// <param name="target">The target object.</param>
		/// <returns></returns>
		[NotNull]
		IEnumerable<ValidationAnnotation> GetErrorsForTarget(object target);
	}

	/// <summary>
	/// A generic validation result that includes typed <see cref="ValidationContext{TObject, TContext}"/>.
	/// </summary>
	public interface IValidationResult<out TValidationContext> : IValidationResult
	{
		/// <summary>
		/// Gets the validation context.
		/// </summary>
		/// <value>
		/// The validation context.
		/// </value>
		[CanBeNull]
		new TValidationContext ValidationContext { get; }
	}
}
