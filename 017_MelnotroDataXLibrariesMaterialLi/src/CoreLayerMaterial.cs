using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("27d70fdc-4c4e-4774-bfac-7efbb48cde47")]
	public class CoreLayerMaterial: DielectricLayerMaterial, ICoreLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "27d70fdc-4c4e-4774-bfac-7efbb48cde47");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public CoreLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // Construction checks the PcbLayerMaterial, DielectricLayerMaterial and core ids in
            // that order.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        override public EntityReference Reference { get { return new EntityReference<ICoreLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

        public Melnotro.Data.Dimensional.LengthValue? BottomFoilThickness	// These represent user defined attributes (converted into Entity atributes)
        {
            // The top and bottom foil thicknesses are independent and nullable, so either side may
            // be unset. No check ties them to the core's own Thickness.
            get { return (Melnotro.Data.Dimensional.LengthValue?)GetPropertyValue("BottomFoilThickness", EntityTypeId); }
            set { SetPropertyValue("BottomFoilThickness", value); }
        }

        public Melnotro.Data.Dimensional.LengthValue? TopFoilThickness	// These represent user defined attributes (converted into Entity atributes)
        {
            // Null means that side's foil thickness is not recorded, which is different from zero
            // thickness.
            get { return (Melnotro.Data.Dimensional.LengthValue?)GetPropertyValue("TopFoilThickness", EntityTypeId); }
            set { SetPropertyValue("TopFoilThickness", value); }
        }

    }
}
