/*
 * Message naming a property that changed on a given object, alongside the inherited sender; all
 * values are fixed at construction.
 */
namespace Melnotro.Infrastructure.Messaging
{
    public class PropertyChangedMessage : MessageBase
    {
        public object Object { get; }

        public string PropertyName { get; }

        public PropertyChangedMessage(object sender, object obj, string propertyName) : base(sender)
        {
            Object = obj;
            PropertyName = propertyName;
        }
    }
}
