using System;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.Infrastructure.Validation
{
    /// <summary>
    /// Finds validators registered in its own child container as IValidator&lt;TObject&gt; or
    /// IValidator&lt;TObject, TContext&gt; (optionally under a name) and builds one for each request,
    /// handing the object, the context and this provider to the validator's constructor
    /// (parameters objectToValidate, validationContext, validatorProvider). A type with no
    /// registered validator gives null.
    /// </summary>
    public class ValidatorProvider : IValidatorProvider
    {
        public ValidatorProvider(IDIContainer container)
        {
            Container = container.CreateChildContainer();
        }

        protected IDIContainer Container { get; }

        /// <summary>
        /// Registers validators: config.RegisterType&lt;IValidator&lt;X, C&gt;, XValidator&gt;().
        /// </summary>
        public void Configure(Action<IContainerConfiguration> configuration)
        {
            Container.Configure(configuration);
        }

        public IValidator GetValidatorFor(Type objectToValidateType, object objectToValidate, string name = null)
        {
            return Resolve(typeof(IValidator<>).MakeGenericType(objectToValidateType), objectToValidate, null, name);
        }

        public IValidator GetValidatorFor(Type objectToValidateType, Type validationContextType, object objectToValidate, object validationContext, string name = null)
        {
            var validatorType = validationContextType == null
                ? typeof(IValidator<>).MakeGenericType(objectToValidateType)
                : typeof(IValidator<,>).MakeGenericType(objectToValidateType, validationContextType);
            return Resolve(validatorType, objectToValidate, validationContext, name);
        }

        public IValidator GetValidatorFor<TOBject>(TOBject objectToValidate, string name = null)
        {
            return Resolve(typeof(IValidator<TOBject>), objectToValidate, null, name);
        }

        public IValidator GetValidatorFor<TOBject, TContext>(TOBject objectToValidate, TContext validationContext, string name = null)
            where TContext : class
        {
            return Resolve(typeof(IValidator<TOBject, TContext>), objectToValidate, validationContext, name);
        }

        private IValidator Resolve(Type validatorType, object objectToValidate, object validationContext, string name)
        {
            if (!Container.IsRegistered(validatorType, name))
                return null;

            return (IValidator)Container.Resolve(validatorType, name,
                new CtorParameterOverride("objectToValidate", objectToValidate),
                new CtorParameterOverride("validationContext", validationContext),
                new CtorParameterOverride("validatorProvider", this));
        }
    }
}
