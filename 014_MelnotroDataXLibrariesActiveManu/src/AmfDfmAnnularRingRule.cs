using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents the DFM Rule for the Annular Ring Edge restriction for board design rules.
    /// </summary>
    [EntityType("59bfc78e-73d6-4d2e-9b17-d70a9fe07cd3")]
    public class AmfDfmAnnularRingRule : AmfDfmRuleBase, IAmfDfmAnnularRingRule
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfDfmAnnularRingRule"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfDfmAnnularRingRule(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Throws ArgumentException if the metadata fails IsOfType for the annular ring rule
            // type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfDfmAnnularRingRule>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfDfmAnnularRingRule".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("59bfc78e-73d6-4d2e-9b17-d70a9fe07cd3");

        #endregion Static entity type identifier

        #region IAmfDfmAnnularRingRule

		/// <summary>
		/// Gets or sets the maximum constraint value.
		/// </summary>
		public DimValue? Max
		{
			// Nullable, so an absent Max means no upper limit is stored. Nothing here checks it
			// against Min.
			get { return ConvertToNullable<DimValue>(GetPropertyValue("Max", EntityTypeId)); }
			set { SetPropertyValue("Max", value); }
		}
		/// <summary>
		/// Gets or sets the minimum constraint value.
		/// </summary>
		public DimValue? Min
		{
			// Null means no lower limit is stored, which differs from a zero limit.
			get { return ConvertToNullable<DimValue>(GetPropertyValue("Min", EntityTypeId)); }
			set { SetPropertyValue("Min", value); }
		}

        #endregion IAmfDfmAnnularRingRule
    }
}
