namespace Melnotro.Infrastructure.Validation
{
    /// <summary>
    /// Base of validators for one object; derived classes build the result in <see cref="Validate"/>.
    /// </summary>
    public abstract class ValidatorBase<TObject> : IValidator<TObject>
    {
        protected ValidatorBase(TObject objectToValidate)
        {
            ObjectToValidate = objectToValidate;
        }

        public TObject ObjectToValidate { get; }

        object IValidator.ObjectToValidate => ObjectToValidate;

        object IValidator.ValidationContext => null;

        public abstract IValidationResult Validate();
    }

    /// <summary>
    /// Base of validators that check one object against a validation context.
    /// </summary>
    public abstract class ValidatorBase<TObject, TContext> : ValidatorBase<TObject>, IValidator<TObject, TContext>
    {
        protected ValidatorBase(TObject objectToValidate, TContext validationContext)
            : base(objectToValidate)
        {
            ValidationContext = validationContext;
        }

        public TContext ValidationContext { get; }

        object IValidator.ValidationContext => ValidationContext;
    }
}
