using System;
using System.Linq;
using Melnotro.Data.Dimensional;
using System.Numerics;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("c3befca0-1ed4-44c1-bd65-1f78fc15dd56")]
	public class CopperPlatingLayerMaterial: PcbLayerMaterial, ICopperPlatingLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "c3befca0-1ed4-44c1-bd65-1f78fc15dd56");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public CopperPlatingLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // Metadata for plating must also pass the PcbLayerMaterial check run by the base
            // constructor first.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        override public EntityReference Reference { get { return new EntityReference<ICopperPlatingLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

        public string Process	// These represent user defined attributes (converted into Entity atributes)
        {
            // Process here is keyed by the plating type id. FoilLayerMaterial declares its own
            // Process under a different id, so the two are separate attributes.
            get { return (string)GetPropertyValue("Process", EntityTypeId); }
            set { SetPropertyValue("Process", value); }
        }

        public string Material	// These represent user defined attributes (converted into Entity atributes)
        {
            get { return (string)GetPropertyValue("Material", EntityTypeId); }
            set { SetPropertyValue("Material", value); }
        }

        public System.Numerics.Color8 Color	// These represent user defined attributes (converted into Entity atributes)
        {
            // Color8 is cast non-nullable, so a record with no stored color throws on read.
            // SurfaceLayerMaterial and SilkscreenLayerMaterial share this pattern.
            get { return (System.Numerics.Color8)GetPropertyValue("Color", EntityTypeId); }
            set { SetPropertyValue("Color", value); }
        }

    }
}
