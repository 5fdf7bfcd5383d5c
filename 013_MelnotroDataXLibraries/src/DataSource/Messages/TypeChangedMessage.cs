/*
 * Adds no members to TypeMessageBase, so the aggregated message groups it apart only because
 * grouping is keyed by each message's runtime type.
 */
using System;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    public class TypeChangedMessage : TypeMessageBase
    {
        public TypeChangedMessage(object sender, Guid typeId, Guid baseTypeId)
            : base(sender, typeId, baseTypeId)
        {

        }
    }
}
