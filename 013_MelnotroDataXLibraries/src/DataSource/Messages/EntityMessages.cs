using System;
using Melnotro.Infrastructure.Messaging;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    /// <summary>
    /// Base class for entity messages; the aggregated message keys them by entity ID.
    /// </summary>
    public abstract class EntityMessageBase : MessageBase
    {
        protected EntityMessageBase(object sender, Guid entityId, Guid typeId)
            : base(sender)
        {
            EntityId = entityId;
            TypeId = typeId;
        }

        /// <summary>
        /// Gets the ID of the entity.
        /// </summary>
        public Guid EntityId { get; }

        /// <summary>
        /// Gets the ID of the entity's type (for a removed entity, the type it had when loaded).
        /// </summary>
        public Guid TypeId { get; }
    }

    /// <summary>
    /// Message that is published when an entity has been added.
    /// </summary>
    public class EntityAddedMessage : EntityMessageBase
    {
        public EntityAddedMessage(object sender, Guid entityId, Guid typeId) : base(sender, entityId, typeId)
        {
        }
    }

    /// <summary>
    /// Message that is published when an entity has been changed.
    /// </summary>
    public class EntityChangedMessage : EntityMessageBase
    {
        public EntityChangedMessage(object sender, Guid entityId, Guid typeId) : base(sender, entityId, typeId)
        {
        }
    }

    /// <summary>
    /// Message that is published when an entity has been removed.
    /// </summary>
    public class EntityRemovedMessage : EntityMessageBase
    {
        public EntityRemovedMessage(object sender, Guid entityId, Guid typeId) : base(sender, entityId, typeId)
        {
        }
    }

    /// <summary>
    /// Message that is published when the values of an entity's properties have been changed.
    /// </summary>
    public class EntityPropertiesChangedMessage : EntityMessageBase
    {
        public EntityPropertiesChangedMessage(object sender, Guid entityId, Guid typeId) : base(sender, entityId, typeId)
        {
        }
    }

    /// <summary>
    /// Message that is published when an entity has been given another type.
    /// </summary>
    public class EntityTypeChangedMessage : EntityMessageBase
    {
        public EntityTypeChangedMessage(object sender, Guid entityId, Guid typeId, Guid originalTypeId) : base(sender, entityId, typeId)
        {
            OriginalTypeId = originalTypeId;
        }

        /// <summary>
        /// Gets the ID of the type the entity had before.
        /// </summary>
        public Guid OriginalTypeId { get; }
    }
}
