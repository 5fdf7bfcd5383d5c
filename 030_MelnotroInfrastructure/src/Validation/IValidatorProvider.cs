using System;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Validation
{
	/// <summary>
	/// The validator provider.
	/// </summary>
	public interface IValidatorProvider
	{
		/// <summary>
		/// Gets the validator for the specified object.
		/// </summary>
		/// <param name="objectToValidateType">Type of the object to validate.</param>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="name">The name of the validation context, normally associated with an application-specific boundary condition.</param>
		/// <returns>IValidator.</returns>
		[NotNull]
		[ContractAnnotation("name:null=>notnull;name:canbenull=>null")]
		IValidator GetValidatorFor([NotNull] Type objectToValidateType, [CanBeNull] object objectToValidate, string name = null);

		/// <summary>
		/// Gets the validator for the specified object.
		/// </summary>
		/// <param name="objectToValidateType">Type of the object to validate.</param>
		/// <param name="validationContextType">Type of the validation context.</param>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="validationContext">The validation context.</param>
		/// <param name="name">The name of the validation context, normally associated with an application-specific boundary condition.</param>
		/// <returns>IValidator.</returns>
		[NotNull]
		[ContractAnnotation("name:null=>notnull;name:canbenull=>null")]
		IValidator GetValidatorFor([NotNull] Type objectToValidateType, [CanBeNull] Type validationContextType, [CanBeNull] object objectToValidate, [CanBeNull] object validationContext, string name = null);

		/// <summary>
		/// Gets the validator for the specified object.
		/// </summary>
		/// <typeparam name="TOBject">The type of the t object.</typeparam>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="name">The name of the validation context, normally associated with an application-specific boundary condition.</param>
		/// <returns>IValidator.</returns>
		[NotNull]
		[ContractAnnotation("name:null=>notnull;name:canbenull=>null")]
		IValidator GetValidatorFor<TOBject>(TOBject objectToValidate, string name = null);

		/// <summary>
		/// Gets the validator for the specified object.
		/// </summary>
		/// <typeparam name="TOBject">The type of the t object.</typeparam>
		/// <typeparam name="TContext">The type of the t context.</typeparam>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="validationContext">The validation context.</param>
		/// <param name="name">The name of the validation context, normally associated with an application-specific boundary condition.</param>
		/// <returns>IValidator.</returns>
		[NotNull]
		[ContractAnnotation("name:null=>notnull;name:canbenull=>null")]
		IValidator GetValidatorFor<TOBject, TContext>(TOBject objectToValidate, TContext validationContext, string name = null)
			where TContext : class;
	}
}
