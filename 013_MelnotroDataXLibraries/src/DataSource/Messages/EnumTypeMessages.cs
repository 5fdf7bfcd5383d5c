using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Messaging;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    /// <summary>
    /// Base class for enum type messages; the aggregated message keys them by enum type ID.
    /// </summary>
    public abstract class EnumTypeMessageBase : MessageBase
    {
        protected EnumTypeMessageBase(object sender, Guid enumTypeId)
            : base(sender)
        {
            EnumTypeId = enumTypeId;
        }

        /// <summary>
        /// Gets the ID of the enum type.
        /// </summary>
        public Guid EnumTypeId { get; }
    }

    /// <summary>
    /// Message that is published when an enum type has been added.
    /// </summary>
    public class EnumTypeAddedMessage : EnumTypeMessageBase
    {
        public EnumTypeAddedMessage(object sender, Guid enumTypeId) : base(sender, enumTypeId)
        {
        }
    }

    /// <summary>
    /// Message that is published when an enum type has been changed.
    /// </summary>
    public class EnumTypeChangedMessage : EnumTypeMessageBase
    {
        public EnumTypeChangedMessage(object sender, Guid enumTypeId) : base(sender, enumTypeId)
        {
        }
    }

    /// <summary>
    /// Message that is published when an enum type has been removed.
    /// </summary>
    public class EnumTypeRemovedMessage : EnumTypeMessageBase
    {
        public EnumTypeRemovedMessage(object sender, Guid enumTypeId) : base(sender, enumTypeId)
        {
        }
    }

    /// <summary>
    /// Message that is published when values were added to or removed from an enum type (its own
    /// or through an extension).
    /// </summary>
    public class EnumTypeValueCollectionChangedMessage : EnumTypeMessageBase
    {
        public EnumTypeValueCollectionChangedMessage(object sender, Guid enumTypeId) : base(sender, enumTypeId)
        {
        }
    }

    /// <summary>
    /// Base class for enum value messages; the aggregated message keys them by enum value ID.
    /// </summary>
    public abstract class EnumValueMessageBase : MessageBase
    {
        protected EnumValueMessageBase(object sender, EnumValueId enumValueId)
            : base(sender)
        {
            EnumValueId = enumValueId;
        }

        /// <summary>
        /// Gets the ID of the enum value.
        /// </summary>
        public EnumValueId EnumValueId { get; }
    }
}
