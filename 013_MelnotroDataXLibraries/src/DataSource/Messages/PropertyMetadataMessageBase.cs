using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Messaging;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    /// <summary>
    /// Base class for property metadata messages.
    /// </summary>
    public abstract class PropertyMetadataMessageBase : MessageBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyMetadataMessageBase"/> class.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="propertyId">ID of the property.</param>
        public PropertyMetadataMessageBase(object sender, PropertyId propertyId)
            : base(sender)
        {
            // The ID is kept as given and is the key under which the aggregated message indexes
            // this message; it is not checked here.
            PropertyId = propertyId;
        }

        /// <summary>
        /// Gets the ID of the property.
        /// </summary>
        /// <value>The ID of the property.</value>
        public PropertyId PropertyId
        {
            get;
        }
    }
}
