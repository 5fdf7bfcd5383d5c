using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;
using System.Numerics;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// PCB estimations based on the settings within quote preferences.
    /// </summary>
    [EntityType("5c850f92-701b-4ab9-bcb6-30fd1a82faa4")]
    public class AmfQuoteEstimation : EntityBase, IAmfQuoteEstimation
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfQuoteEstimation"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfQuoteEstimation(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Throws ArgumentException if the metadata fails IsOfType for the estimation type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfQuoteEstimation>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfQuoteEstimation".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("5c850f92-701b-4ab9-bcb6-30fd1a82faa4");

        #endregion Static entity type identifier

        #region IAmfQuoteEstimation

		/// <summary>
		/// Gets or sets the value of the estimation.
		/// </summary>
		public String Value
		{
			// Value is held as text, so it is not parsed or validated here.
			get { return (String)GetPropertyValue("Value", EntityTypeId); }
			set { SetPropertyValue("Value", value); }
		}
		/// <summary>
		/// Gets or sets the time estimation.
		/// </summary>
		public TimeSpan? Time
		{
			// ConvertToNullable lets an unset time read as null instead of failing a direct
			// TimeSpan cast.
			get { return ConvertToNullable<TimeSpan>(GetPropertyValue("Time", EntityTypeId)); }
			set { SetPropertyValue("Time", value); }
		}
		/// <summary>
		/// Gets or sets the name of the estimation.
		/// </summary>
		public String Name
		{
			get { return (String)GetPropertyValue("Name", EntityTypeId); }
			set { SetPropertyValue("Name", value); }
		}
		/// <summary>
		/// Gets or sets the cost estimation (unit value * item count).
		/// </summary>
		public Decimal? Cost
		{
			// A null cost means no estimate, which is different from a zero cost. The summary
			// describes it as unit value times item count, for example 2.50 x 40 = 100.00.
			get { return ConvertToNullable<Decimal>(GetPropertyValue("Cost", EntityTypeId)); }
			set { SetPropertyValue("Cost", value); }
		}
		/// <summary>
		/// Gets or sets the color of the estimation.
		/// </summary>
		public Color8? Color
		{
			// Nullable like Time and Cost, so an absent color is representable.
			get { return ConvertToNullable<Color8>(GetPropertyValue("Color", EntityTypeId)); }
			set { SetPropertyValue("Color", value); }
		}
		/// <summary>
		/// Gets or sets the category of the estimation.
		/// </summary>
		public String Category
		{
			get { return (String)GetPropertyValue("Category", EntityTypeId); }
			set { SetPropertyValue("Category", value); }
		}

        #endregion IAmfQuoteEstimation
    }
}
