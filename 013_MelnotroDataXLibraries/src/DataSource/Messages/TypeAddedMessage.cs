/*
 * Passes the sender, type ID and base type ID unchanged to TypeMessageBase; only its runtime class
 * tells it apart from sibling type messages.
 */
using System;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    public class TypeAddedMessage : TypeMessageBase
    {
        public TypeAddedMessage(object sender, Guid typeId, Guid baseTypeId)
            : base(sender, typeId, baseTypeId)
        {

        }

    }
}
