/*
 * Message for one property's removed metadata; as a subclass of the changed message, any type
 * check for a change also matches it.
 */
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    public class PropertyMetadataRemovedMessage : PropertyMetadataChangedMessage
    {
        public PropertyMetadataRemovedMessage(object sender, PropertyId propertyId) : base(sender, propertyId) { }
    }
}
