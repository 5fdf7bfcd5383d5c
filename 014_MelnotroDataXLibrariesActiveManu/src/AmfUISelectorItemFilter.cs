using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents a filter to be applied on items of a collection in e.g. an item selector UI element.
    /// </summary>
    [EntityType("211edad3-aecb-4668-a5f6-112352da8649")]
    public class AmfUISelectorItemFilter : EntityBase, IAmfUISelectorItemFilter
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfUISelectorItemFilter"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfUISelectorItemFilter(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Throws ArgumentException when the metadata fails IsOfType for the filter type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfUISelectorItemFilter>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfUISelectorItemFilter".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("211edad3-aecb-4668-a5f6-112352da8649");

        #endregion Static entity type identifier

        #region IAmfUISelectorItemFilter

		/// <summary>
		/// Gets or sets the logical filter operator.
		/// </summary>
		public String Operator
		{
			// The operator is free text and is not checked against any allowed set here.
			get { return (String)GetPropertyValue("Operator", EntityTypeId); }
			set { SetPropertyValue("Operator", value); }
		}
		/// <summary>
		/// Gets or sets the name of the collection item property to be filtered.
		/// </summary>
		public String ItemProperty
		{
			get { return (String)GetPropertyValue("ItemProperty", EntityTypeId); }
			set { SetPropertyValue("ItemProperty", value); }
		}
		/// <summary>
		/// Gets or sets the data id of a script variable to be evaluated.
		/// Either the script variable data reference or the filter value is applied.
		/// </summary>
		public String FilterValueBinding
		{
			// The summary says either this binding or FilterValue applies, but nothing here
			// enforces that only one is set.
			get { return (String)GetPropertyValue("FilterValueBinding", EntityTypeId); }
			set { SetPropertyValue("FilterValueBinding", value); }
		}
		/// <summary>
		/// Gets or sets the filter value to be applied to the collection represented by the UI element.
		/// </summary>
		public Object FilterValue
		{
			// Untyped and returned as stored, so null is a possible filter value and the caller
			// must handle the runtime type.
			get { return GetPropertyValue("FilterValue", EntityTypeId); }
			set { SetPropertyValue("FilterValue", value); }
		}

        #endregion IAmfUISelectorItemFilter
    }
}
