using System;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Messaging;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{

    /// <summary>
    /// Base class for type-related messages.
    /// </summary>
    public class TypeMessageBase : MessageBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TypeMessageBase"/> class.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="typeId">ID of the type.</param>
        /// <param name="baseTypeId">ID of the base type.</param>
        public TypeMessageBase(object sender, Guid typeId, Guid baseTypeId)
            : base(sender)
        {
            // TypeId is the key used to index this message in an aggregated message, so two
            // messages of the same concrete class must not share it.
            TypeId = typeId;
            BaseTypeId = baseTypeId;
        }

        /// <summary>
        /// Gets the ID of the type.
        /// </summary>
        /// <value>The ID of the type.</value>
        public Guid TypeId
        {
            get;
        }

        /// <summary>
        /// Gets the ID of the base type.
        /// </summary>
        /// <value>The ID of the base type.</value>
        public Guid BaseTypeId
        {
            get;
        }
    }
}
