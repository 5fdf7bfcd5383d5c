/*
 * Exception carrying a validation result; its message is built from the result's ToString on each
 * read instead of being passed to the base constructor.
 */
using System;

namespace Melnotro.Infrastructure.Validation
{
    public class ValidationException : Exception
    {
        public ValidationException(IValidationResult validationResult)
        {
            this.ValidationResult = validationResult;
        }

        public IValidationResult ValidationResult { get; private set; }

        public override String Message
        {
            get
            {
                return this.ValidationResult.ToString();
            }
        }
    }
}
