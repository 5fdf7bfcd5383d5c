using System;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    /// <summary>
    /// Signals that types were added to or removed from the types derived directly from a type.
    /// </summary>
    public class InheritedTypeCollectionChangedMessage : TypeMessageBase
    {
        public InheritedTypeCollectionChangedMessage(object sender, Guid typeId, Guid baseTypeId)
            : base(sender, typeId, baseTypeId)
        {
        }
    }
}
