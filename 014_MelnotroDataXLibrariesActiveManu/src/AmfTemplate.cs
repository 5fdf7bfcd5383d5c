using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;
using System.Collections.Generic;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents a template element that defines a Active Manufacturing environment.
    /// A template encapsulates a bundle of aspects of the Active Manufacturing environment including UI configuration
    /// and processing options. A template can be marked as default and hence provide a default configuration within a template collection.
    /// </summary>
    [EntityType("83ea2a56-0d42-4802-a388-cbbddb566b13")]
    public class AmfTemplate : EntityBase, IAmfTemplate
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfTemplate"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfTemplate(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Throws ArgumentException when the metadata fails IsOfType for the template type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfTemplate>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfTemplate".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("83ea2a56-0d42-4802-a388-cbbddb566b13");

        #endregion Static entity type identifier

        #region IAmfTemplate

		/// <summary>
		/// Gets or sets the layout definition.
		/// </summary>
		public IEntityReference<IAmfUIElement> UILayout2
		{
			// UILayout2 and UILayout are distinct stored keys with identical summaries. Setting
			// one does not change the other.
			get { return (IEntityReference<IAmfUIElement>)GetPropertyValue("UILayout2", EntityTypeId); }
			set { SetPropertyValue("UILayout2", value); }
		}
		/// <summary>
		/// Gets or sets the layout definition.
		/// </summary>
		public IEntityReference<IAmfUIElement> UILayout
		{
			get { return (IEntityReference<IAmfUIElement>)GetPropertyValue("UILayout", EntityTypeId); }
			set { SetPropertyValue("UILayout", value); }
		}
		/// <summary>
		/// Gets a set of PCB profiles references related to this template definition.
		/// </summary>
		public ISet<IEntityReference<IAmfFabProfile>> Profiles => GetEntityReferenceSetPropertyValue<IAmfFabProfile>("Profiles");
		/// <summary>
		/// Gets or sets the reference to the PCB manufacturing option set.
		/// </summary>
		public IEntityReference<IAmfPcbFabOptionSet> PcbFabOptionSet
		{
			get { return (IEntityReference<IAmfPcbFabOptionSet>)GetPropertyValue("PcbFabOptionSet", EntityTypeId); }
			set { SetPropertyValue("PcbFabOptionSet", value); }
		}
		/// <summary>
		/// Gets or sets the reference to the PCB assembly option set.
		/// </summary>
		public IEntityReference<IAmfPcbAsmOptionSet> PcbAsmOptionSet
		{
			get { return (IEntityReference<IAmfPcbAsmOptionSet>)GetPropertyValue("PcbAsmOptionSet", EntityTypeId); }
			set { SetPropertyValue("PcbAsmOptionSet", value); }
		}
		/// <summary>
		/// Gets or sets the ordering value to use for default template selections.
		/// </summary>
		public Int32? Ordering
		{
			// Nullable, so a template can have no ordering value. Any sort using it must decide
			// where nulls go.
			get { return ConvertToNullable<Int32>(GetPropertyValue("Ordering", EntityTypeId)); }
			set { SetPropertyValue("Ordering", value); }
		}
		/// <summary>
		/// Gets or sets the default name of the profile.
		/// </summary>
		public Infrastructure.Globalization.LString Name
		{
			get { return (Infrastructure.Globalization.LString)GetPropertyValue("Name", EntityTypeId); }
			set { SetPropertyValue("Name", value); }
		}
		/// <summary>
		/// Gets or sets the minimum number of electrical layers required for the template to be applicable.
		/// </summary>
		public Int32? MinElectricLayers
		{
			// Null leaves the lower bound open. Nothing here checks that Min does not exceed Max;
			// for example, Min 4 and Max 2 is storable.
			get { return ConvertToNullable<Int32>(GetPropertyValue("MinElectricLayers", EntityTypeId)); }
			set { SetPropertyValue("MinElectricLayers", value); }
		}
		/// <summary>
		/// Gets or sets the maximum number of electrical layers allowed for the template to be applicable.
		/// </summary>
		public Int32? MaxElectricLayers
		{
			// Null leaves the upper bound open.
			get { return ConvertToNullable<Int32>(GetPropertyValue("MaxElectricLayers", EntityTypeId)); }
			set { SetPropertyValue("MaxElectricLayers", value); }
		}

        #endregion IAmfTemplate
    }
}
