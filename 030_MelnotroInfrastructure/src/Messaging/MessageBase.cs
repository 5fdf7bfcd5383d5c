/*
 * Base for messages that records the sending object once, at construction.
 */
namespace Melnotro.Infrastructure.Messaging
{
    public abstract class MessageBase : IMessage
    {
        public object Sender { get; }

        public MessageBase(object sender)
        {
            Sender = sender;
        }
    }
}
