using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// User preferences for quote.
    /// </summary>
    [EntityType("cc192d2d-99ac-45f3-8abb-b7d612d84680")]
    public class AmfQuotePreferences : EntityBase, IAmfQuotePreferences
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfQuotePreferences"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfQuotePreferences(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Rejects metadata that fails IsOfType for the quote preferences type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfQuotePreferences>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfQuotePreferences".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("cc192d2d-99ac-45f3-8abb-b7d612d84680");

        #endregion Static entity type identifier

        #region IAmfQuotePreferences

		/// <summary>
		/// Gets or sets the selected currency for project related costs.
		/// </summary>
		public String Currency
		{
			// Stored as free text. No currency code format is enforced here.
			get { return (String)GetPropertyValue("Currency", EntityTypeId); }
			set { SetPropertyValue("Currency", value); }
		}
		/// <summary>
		/// Gets or sets the culture format used for quote calculations.
		/// </summary>
		public String Culture
		{
			// Stored as a plain string. Culture parsing, and failure on an unknown name, happen
			// wherever it is consumed, not here.
			get { return (String)GetPropertyValue("Culture", EntityTypeId); }
			set { SetPropertyValue("Culture", value); }
		}

        #endregion IAmfQuotePreferences
    }
}
