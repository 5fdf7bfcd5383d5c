/*
 * Message signalling a metadata change for one property; the sender and PropertyId pass unchanged
 * to PropertyMetadataMessageBase.
 */
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    public class PropertyMetadataChangedMessage : PropertyMetadataMessageBase
    {
        public PropertyMetadataChangedMessage(object sender, PropertyId propertyId) : base(sender, propertyId) { }
    }
}
