/*
 * A TypeMessageBase subclass with no extra members; its concrete class is the only thing that
 * distinguishes it when messages are grouped.
 */
using System;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    public class TypeRemovedMessage : TypeMessageBase
    {
        public TypeRemovedMessage(object sender, Guid typeId, Guid baseTypeId)
            : base(sender, typeId, baseTypeId)
        {

        }
    }
}
