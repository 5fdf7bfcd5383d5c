/*
 * Base for messages that carry, besides their sender, the application they concern, set once at
 * construction.
 */
using Melnotro.Infrastructure.Messaging;

namespace Melnotro.ActiveManufacturing.Messages
{
    public abstract class AmfAppMessageBase : MessageBase
    {
        public AmfAppMessageBase(object sender, IAmfApplication app) : base(sender)
        {
            App = app;
        }

        public IAmfApplication App { get; }
    }
}
