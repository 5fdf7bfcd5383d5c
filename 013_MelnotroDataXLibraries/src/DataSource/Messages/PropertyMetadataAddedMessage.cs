using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    /// <summary>
    /// Message that is published when a new property meta data has been added. 
    /// </summary>
    public class PropertyMetadataAddedMessage : PropertyMetadataMessageBase
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="PropertyMetadataAddedMessage"/> class.
        /// </summary>
        /// <param name="sender">Sender of the message.</param>
        /// <param name="propertyId">ID of the property meta data that has been added.</param>
        public PropertyMetadataAddedMessage(object sender, PropertyId propertyId) : base(sender, propertyId)
        {
        }

        #endregion
    }
}
