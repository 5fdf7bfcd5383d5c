using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.MaterialLibrary;
using System;
using System.Collections.Generic;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Contains attributes and information about the PCB (printed circuit board) that is being fabricated.
    /// PCB Information is represented as a profile (main profile) and additionally contains layer information (optional).
    /// </summary>
    [EntityType("b548bc8d-60d2-4777-852a-21bf78761759")]
    public class AmfPcbInfo : EntityBase, IAmfPcbInfo
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfPcbInfo"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfPcbInfo(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Rejects metadata that does not pass IsOfType for this entity type, so a PCB info
            // record cannot be built over metadata for some other type. The base constructor runs
            // first, before this check.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfPcbInfo>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfPcbInfo".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("b548bc8d-60d2-4777-852a-21bf78761759");

        #endregion Static entity type identifier

        #region IAmfPcbInfo

		/// <summary>
		/// Gets or sets the width of the main profile.
		/// </summary>
		public LengthValue Width
		{
			// The property name string is the storage key and must match exactly between getter
			// and setter. The getter also passes EntityTypeId, while the setter passes only the
			// name.
			get { return (LengthValue)GetPropertyValue("Width", EntityTypeId); }
			set { SetPropertyValue("Width", value); }
		}
		/// <summary>
		/// Gets or sets the thickness of the main profile.
		/// </summary>
		public LengthValue Thickness
		{
			get { return (LengthValue)GetPropertyValue("Thickness", EntityTypeId); }
			set { SetPropertyValue("Thickness", value); }
		}
		/// <summary>
		/// Gets or sets the number of test points on the main profile.
		/// </summary>
		public Int32 TestPointCount
		{
			// This is a direct unboxing cast, so a missing (null) stored value throws instead of
			// reading as 0. The same applies to the other Int32 and Boolean properties here.
			get { return (Int32)GetPropertyValue("TestPointCount", EntityTypeId); }
			set { SetPropertyValue("TestPointCount", value); }
		}
		/// <summary>
		/// Gets or sets the name of the provider, which the current definition references.
		/// </summary>
		public String ProviderName
		{
			get { return (String)GetPropertyValue("ProviderName", EntityTypeId); }
			set { SetPropertyValue("ProviderName", value); }
		}
		/// <summary>
		/// Gets or sets the name of the main profile of the PCB.
		/// </summary>
		public String Name
		{
			get { return (String)GetPropertyValue("Name", EntityTypeId); }
			set { SetPropertyValue("Name", value); }
		}
		/// <summary>
		/// Gets a collection of all layers available within this PCB.
		/// </summary>
		public ICollection<IEntityReference<IAmfPcbLayer>> Layers => GetEntityReferenceCollectionPropertyValue<IAmfPcbLayer>("Layers");
		/// <summary>
		/// Gets or sets a value indicating whether the PCB is marked as rigid flex (the related manufacturing process involves rigid and flexible materials).
		/// </summary>
		public Boolean IsRigidFlex
		{
			// Unboxing to Boolean throws on a null stored value, so unset is not read back as
			// false.
			get { return (Boolean)GetPropertyValue("IsRigidFlex", EntityTypeId); }
			set { SetPropertyValue("IsRigidFlex", value); }
		}
		/// <summary>
		/// Gets or sets a value indicating whether the PCB is marked as HDI (high density interconnect).
		/// </summary>
		public Boolean IsHDI
		{
			get { return (Boolean)GetPropertyValue("IsHDI", EntityTypeId); }
			set { SetPropertyValue("IsHDI", value); }
		}
		/// <summary>
		/// Gets or sets the height of the main profile.
		/// </summary>
		public LengthValue Height
		{
			get { return (LengthValue)GetPropertyValue("Height", EntityTypeId); }
			set { SetPropertyValue("Height", value); }
		}
		/// <summary>
		/// Gets or sets a flag that indicates whether the PCB contains premillered board slots that are either milled or punched.
		/// </summary>
		public Boolean HasHalfHoles
		{
			get { return (Boolean)GetPropertyValue("HasHalfHoles", EntityTypeId); }
			set { SetPropertyValue("HasHalfHoles", value); }
		}
		/// <summary>
		/// Gets or sets the number of electrically conductive layers contained within the PCB.
		/// </summary>
		public Int32 ElectricalLayersCount
		{
			// This count is stored independently of the Layers collection, and nothing here keeps
			// the two in step.
			get { return (Int32)GetPropertyValue("ElectricalLayersCount", EntityTypeId); }
			set { SetPropertyValue("ElectricalLayersCount", value); }
		}
		/// <summary>
		/// Gets or sets the description of the artwork, which the profile refers to.
		/// </summary>
		public String Description
		{
			get { return (String)GetPropertyValue("Description", EntityTypeId); }
			set { SetPropertyValue("Description", value); }
		}

        #endregion IAmfPcbInfo
    }
}
