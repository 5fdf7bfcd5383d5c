using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents a trigger within the the UI tree representation.
    /// </summary>
    [EntityType("34ae0cc3-0c2a-41d5-9524-79c121f2a166")]
    public class AmfUITriggerBase : EntityBase, IAmfUITriggerBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfUITriggerBase"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfUITriggerBase(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Rejects metadata that fails IsOfType for the trigger type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfUITriggerBase>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfUITriggerBase".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("34ae0cc3-0c2a-41d5-9524-79c121f2a166");

        #endregion Static entity type identifier

        #region IAmfUITriggerBase

		/// <summary>
		/// Gets or sets the target value.
		/// </summary>
		public Object TargetValue
		{
			// Returned without a cast, so any stored type, including null, passes through
			// unchanged.
			get { return GetPropertyValue("TargetValue", EntityTypeId); }
			set { SetPropertyValue("TargetValue", value); }
		}
		/// <summary>
		/// Gets or sets the target property the trigger is bound to.
		/// </summary>
		public String TargetProperty
		{
			get { return (String)GetPropertyValue("TargetProperty", EntityTypeId); }
			set { SetPropertyValue("TargetProperty", value); }
		}
		/// <summary>
		/// Gets or sets the target operation.
		/// </summary>
		public String TargetOperation
		{
			// The operation is free text. Its interpretation lies with the consumer.
			get { return (String)GetPropertyValue("TargetOperation", EntityTypeId); }
			set { SetPropertyValue("TargetOperation", value); }
		}

        #endregion IAmfUITriggerBase
    }
}
