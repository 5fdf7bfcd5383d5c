/*
 * A message whose only member is the object that sent it.
 */
namespace Melnotro.Infrastructure.Messaging
{
    public interface IMessage
    {
        object Sender { get; }
    }
}
