using Melnotro.Infrastructure.Messaging;

namespace Melnotro.Infrastructure.Validation
{
    /// <summary>
    /// Sent when the validation annotations of <see cref="Target"/> changed; the messenger uses
    /// the target as token.
    /// </summary>
    public class ValidationResultChangedMessage : MessageBase
    {
        public ValidationResultChangedMessage(object sender, object dataContext, object target)
            : base(sender)
        {
            DataContext = dataContext;
            Target = target;
        }

        public object DataContext { get; }

        public object Target { get; }
    }
}
