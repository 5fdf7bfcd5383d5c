using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource.Messages
{
    /// <summary>
    /// Message that is published when a new enum value has been added. 
    /// </summary>
    public class EnumValueAddedMessage : EnumValueMessageBase
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="EnumValueAddedMessage"/> class.
        /// </summary>
        /// <param name="sender">Sender of the message.</param>
        /// <param name="enumValueId">ID of the enum value that has been added.</param>
        public EnumValueAddedMessage(object sender, EnumValueId enumValueId) : base(sender, enumValueId)
        {
        }

        #endregion
    }

    /// <summary>
    /// Message that is published when an enum value has been changed.
    /// </summary>
    public class EnumValueChangedMessage : EnumValueMessageBase
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="EnumValueChangedMessage"/> class.
        /// </summary>
        /// <param name="sender">Sender of the message.</param>
        /// <param name="enumValueId">ID of the enum value that has been changed.</param>
        public EnumValueChangedMessage(object sender, EnumValueId enumValueId) : base(sender, enumValueId)
        {
        }

        #endregion
    }

    /// <summary>
    /// Message that is published when an enum value has been removed.
    /// </summary>
    public class EnumValueRemovedMessage : EnumValueMessageBase
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="EnumValueRemovedMessage"/> class.
        /// </summary>
        /// <param name="sender">Sender of the message.</param>
        /// <param name="enumValueId">ID of the enum value that has been removed.</param>
        public EnumValueRemovedMessage(object sender, EnumValueId enumValueId) : base(sender, enumValueId)
        {
        }

        #endregion
    }
}
