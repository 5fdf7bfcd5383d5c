using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents the selected delivery option.
    /// </summary>
    [EntityType("cda18947-387a-4cab-b3a9-4c1e18374500")]
    public class AmfSelectedDeliveryOption : EntityBase, IAmfSelectedDeliveryOption
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfSelectedDeliveryOption"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfSelectedDeliveryOption(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Throws ArgumentException if the metadata fails IsOfType for this type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfSelectedDeliveryOption>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfSelectedDeliveryOption".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("cda18947-387a-4cab-b3a9-4c1e18374500");

        #endregion Static entity type identifier

        #region IAmfSelectedDeliveryOption

		/// <summary>
		/// Gets or sets a reference to the selected delivery option.
		/// </summary>
		public IEntityReference<IAmfDeliveryOption> DeliveryOption
		{
			// Holds only a reference to the chosen delivery option, not a copy of it. The cast
			// yields null when nothing is stored.
			get { return (IEntityReference<IAmfDeliveryOption>)GetPropertyValue("DeliveryOption", EntityTypeId); }
			set { SetPropertyValue("DeliveryOption", value); }
		}

        #endregion IAmfSelectedDeliveryOption
    }
}
