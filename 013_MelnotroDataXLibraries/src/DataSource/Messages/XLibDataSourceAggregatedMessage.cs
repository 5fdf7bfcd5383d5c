using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Messaging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    /// <summary>
    /// An aggregated data source message, containing other messages.
    /// </summary>
    public class XLibDataSourceAggregatedMessage : MessageBase
    {
        /// <summary>
        /// Entity related messages.
        /// </summary>
        private readonly Dictionary<Type, HashedCollection<Guid, EntityMessageBase>> entityRelatedMessages = new Dictionary<System.Type, HashedCollection<Guid, EntityMessageBase>>();

        /// <summary>
        /// Enum type related messages.
        /// </summary>
        private readonly Dictionary<Type, HashedCollection<Guid, EnumTypeMessageBase>> enumTypeRelatedMessages = new Dictionary<System.Type, HashedCollection<Guid, EnumTypeMessageBase>>();

        /// <summary>
        /// Enum value related messages.
        /// </summary>
        private readonly Dictionary<Type, HashedCollection<EnumValueId, EnumValueMessageBase>> enumValueRelatedMessages = new Dictionary<System.Type, HashedCollection<EnumValueId, EnumValueMessageBase>>();
        
        /// <summary>
        /// Type related messages.
        /// </summary>
        private readonly Dictionary<Type, HashedCollection<Guid, TypeMessageBase>> typeRelatedMessages = new Dictionary<System.Type, HashedCollection<Guid, TypeMessageBase>>();

        /// <summary>
        /// Property metadata messages, grouped by concrete message class and keyed by property ID.
        /// </summary>
        private readonly Dictionary<Type, HashedCollection<PropertyId, PropertyMetadataMessageBase>> propertyRelatedMessages = new Dictionary<System.Type, HashedCollection<PropertyId, PropertyMetadataMessageBase>>();
        
        /// <summary>
        /// All messages list.
        /// </summary>
        private readonly List<MessageBase> allMessages = new List<MessageBase>();

        /// <summary>
        /// Initializes a new instance of the <see cref="XLibDataSourceAggregatedMessage"/> class.
        /// </summary>
        /// <param name="sender">The sender.</param>
        public XLibDataSourceAggregatedMessage(object sender) 
            : base(sender)
        {
        }

        /// <summary>
        /// Adds the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void AddMessage(EntityMessageBase message)
        {
            // Messages are grouped by their runtime class, not the declared parameter type, so
            // each subclass gets its own bucket and lookups by generic type must name the exact
            // class.
            var messageType = message.GetType();
            HashedCollection<Guid, EntityMessageBase> relatedMessages;
            if (!entityRelatedMessages.TryGetValue(messageType, out relatedMessages))
            {
                // A bucket is created lazily on the first message of a class, keyed by entity ID.
                relatedMessages = new HashedCollection<Guid, EntityMessageBase>(m => m.EntityId);
                entityRelatedMessages.Add(messageType, relatedMessages);
            }

            // The bucket is keyed by entity ID, so a second message of the same class for the same
            // entity meets the key rule of HashedCollection, which decides whether it throws or
            // replaces.
            relatedMessages.Add(message);
            // Every message also goes into the flat list, in arrival order, after it has gone into
            // its bucket.
            allMessages.Add(message);
        }

        /// <summary>
        /// Adds the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void AddMessage(EnumTypeMessageBase message)
        {
            // Enum type messages are bucketed by runtime class and keyed by enum type ID.
            var messageType = message.GetType();
            HashedCollection<Guid, EnumTypeMessageBase> relatedMessages;
            if (!enumTypeRelatedMessages.TryGetValue(messageType, out relatedMessages))
            {
                relatedMessages = new HashedCollection<Guid, EnumTypeMessageBase>(m => m.EnumTypeId);
                enumTypeRelatedMessages.Add(messageType, relatedMessages);
            }

            relatedMessages.Add(message);
            allMessages.Add(message);
        }

        /// <summary>
        /// Adds the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void AddMessage(EnumValueMessageBase message)
        {
            // Enum value messages are bucketed by runtime class and keyed by EnumValueId, so that
            // type's equality decides duplicates.
            var messageType = message.GetType();
            HashedCollection<EnumValueId, EnumValueMessageBase> relatedMessages;
            if (!enumValueRelatedMessages.TryGetValue(messageType, out relatedMessages))
            {
                relatedMessages = new HashedCollection<EnumValueId, EnumValueMessageBase>(m => m.EnumValueId);
                enumValueRelatedMessages.Add(messageType, relatedMessages);
            }

            relatedMessages.Add(message);
            allMessages.Add(message);
        }

        /// <summary>
        /// Adds the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void AddMessage(TypeMessageBase message)
        {
            // Type messages are bucketed by runtime class and keyed by TypeId; added, changed and
            // removed notices for one type sit in different buckets.
            var messageType = message.GetType();
            HashedCollection<Guid, TypeMessageBase> relatedMessages;
            if (!typeRelatedMessages.TryGetValue(messageType, out relatedMessages))
            {
                relatedMessages = new HashedCollection<Guid, TypeMessageBase>(m => m.TypeId);
                typeRelatedMessages.Add(messageType, relatedMessages);
            }

            relatedMessages.Add(message);
            allMessages.Add(message);
        }

        public void AddMessage(PropertyMetadataMessageBase message)
        {
            // Property messages are bucketed by runtime class and keyed by PropertyId.
            var messageType = message.GetType();
            HashedCollection<PropertyId, PropertyMetadataMessageBase> relatedMessages;
            if (!propertyRelatedMessages.TryGetValue(messageType, out relatedMessages))
            {
                relatedMessages = new HashedCollection<PropertyId, PropertyMetadataMessageBase>(m => m.PropertyId);
                propertyRelatedMessages.Add(messageType, relatedMessages);
            }

            relatedMessages.Add(message);
            allMessages.Add(message);
        }

        /// <summary>
        /// Gets all messages.
        /// </summary>
        /// <value>All messages.</value>
        public IReadOnlyList<MessageBase> AllMessages
        {
            get
            {
                // The live list is returned, so callers see messages added later, and a caller
                // could cast it back to List and change it.
                return allMessages;
            }
        }

        /// <summary>
        /// Gets only messages that are related to the entity (if there's at least one).
        /// </summary>
        /// <typeparam name="TMessage">Type of the message.</typeparam>
        /// <returns>Collection of messages.</returns>
        public IReadOnlyHashedCollection<Guid, TMessage> GetEntityMessages<TMessage>()
            where TMessage : EntityMessageBase
        {
            // Only the bucket for exactly TMessage is read; asking for a base class does not
            // collect messages of its subclasses.
            var entityMessages = entityRelatedMessages.GetOrDefault(typeof(TMessage)).AsDerivedReadOnlyHashedCollection<Guid, EntityMessageBase, TMessage>();
            if (entityMessages == null)
            {
                // When no message of this class was added, an empty collection is returned instead
                // of null, so callers need no null check.
                entityMessages = new HashedCollection<Guid, TMessage>(m => m.EntityId);
            }
            return entityMessages;
        }

        /// <summary>
        /// Gets only messages that are related to the entity (if there's at least one).
        /// </summary>
        /// <param name="entityId">ID of the entity.</param>
        /// <returns>Collection of messages.</returns>
        public IEnumerable<EntityMessageBase> GetEntityMessages(Guid entityId)
        {
            // At most one message per bucket can match; the result is lazy and shows buckets added
            // after the call.
            return entityRelatedMessages.Values.Select(x => x.Dictionary.GetOrDefault(entityId)).Where(m => m != null);
        }

        /// <summary>
        /// Gets only messages that are related to the type (if there's at least one).
        /// </summary>
        /// <typeparam name="TMessage">Type of the message.</typeparam>
        /// <returns>Collection of messages.</returns>
        public IReadOnlyHashedCollection<Guid, TMessage> GetTypeMessages<TMessage>()
            where TMessage : TypeMessageBase
        {
            // Exact-class lookup as for entities; an empty collection keyed by TypeId stands in
            // for a missing bucket.
            var typeMessages = typeRelatedMessages.GetOrDefault(typeof(TMessage)).AsDerivedReadOnlyHashedCollection<Guid, TypeMessageBase, TMessage>();
            if (typeMessages == null)
            {
                typeMessages = new HashedCollection<Guid, TMessage>(m => m.TypeId);
            }
            return typeMessages;
        }

        /// <summary>
        /// Gets only messages that are related to the type (if there's at least one).
        /// </summary>
        /// <param name="typeId">ID of the type.</param>
        /// <returns>Collection of messages.</returns>
        public IEnumerable<TypeMessageBase> GetTypeMessages(Guid typeId)
        {
            // Yields at most one message per message class for the type, in the dictionary's
            // enumeration order.
            return typeRelatedMessages.Values.Select(x => x.Dictionary.GetOrDefault(typeId)).Where(m => m != null);
        }

        /// <summary>
        /// Returns property messages of exactly class TMessage, keyed by property ID, or an empty
        /// collection when none were added.
        /// </summary>
        public IReadOnlyHashedCollection<PropertyId, TMessage> GetPropertyMessages<TMessage>()
           where TMessage : PropertyMetadataMessageBase
        {
            var propertyMessages = propertyRelatedMessages.GetOrDefault(typeof(TMessage)).AsDerivedReadOnlyHashedCollection<PropertyId, PropertyMetadataMessageBase, TMessage>();
            if (propertyMessages == null)
            {
                propertyMessages = new HashedCollection<PropertyId, TMessage>(m => m.PropertyId);
            }
            return propertyMessages;
        }

        /// <summary>
        /// Returns every property message, of any class, whose PropertyId equals the given one.
        /// </summary>
        public IEnumerable<PropertyMetadataMessageBase> GetPropertyMessages(PropertyId propertyId)
        {
            return propertyRelatedMessages.Values.Select(x => x.Dictionary.GetOrDefault(propertyId)).Where(m => m != null);
        }
    }
}
