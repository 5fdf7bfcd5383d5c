/*
 * Adds nothing to TypeMessageBase; XLibDataSourceAggregatedMessage keeps it in its own collection
 * because it groups messages by runtime type.
 */
using System;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    public class TypePropertyCollectionChangedMessage : TypeMessageBase
    {
        public TypePropertyCollectionChangedMessage(object sender, Guid typeId, Guid baseTypeId)
            : base(sender, typeId, baseTypeId)
        {

        }
    }
}
