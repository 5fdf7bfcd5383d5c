using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents the impact of an PCB order property on the final quote estimation.
    /// </summary>
    [EntityType("250ea0c1-5c99-4e9b-bfad-7a9f9e7dfd27")]
    public class AmfQuoteImpact : EntityBase, IAmfQuoteImpact
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfQuoteImpact"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfQuoteImpact(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Throws ArgumentException when the metadata fails IsOfType for the impact type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfQuoteImpact>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfQuoteImpact".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("250ea0c1-5c99-4e9b-bfad-7a9f9e7dfd27");

        #endregion Static entity type identifier

        #region IAmfQuoteImpact

		/// <summary>
		/// Gets or sets the impact of an PCB order property on final time estimation.
		/// </summary>
		public Double? TimeImpactPercent
		{
			// Nullable, so null means no time impact is given, as distinct from 0 percent. The
			// unit is percent, not a fraction.
			get { return ConvertToNullable<Double>(GetPropertyValue("TimeImpactPercent", EntityTypeId)); }
			set { SetPropertyValue("TimeImpactPercent", value); }
		}
		/// <summary>
		/// Gets or sets the name of the impact.
		/// </summary>
		public String Name
		{
			get { return (String)GetPropertyValue("Name", EntityTypeId); }
			set { SetPropertyValue("Name", value); }
		}
		/// <summary>
		/// Gets or sets the impact of an PCB order property on final cost estimation.
		/// </summary>
		public Double? CostImpactPercent
		{
			// Percent of the cost estimate. Null and 0 are distinct stored states.
			get { return ConvertToNullable<Double>(GetPropertyValue("CostImpactPercent", EntityTypeId)); }
			set { SetPropertyValue("CostImpactPercent", value); }
		}
		/// <summary>
		/// Gets or sets the category of the impact.
		/// </summary>
		public String Category
		{
			get { return (String)GetPropertyValue("Category", EntityTypeId); }
			set { SetPropertyValue("Category", value); }
		}
		#endregion IAmfQuoteImpact
	}
}
