using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("968469a9-c799-46e2-bc61-c05b2553ab48")]
	public class SoldermaskLayerMaterial: SurfaceLayerMaterial, ISoldermaskLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "968469a9-c799-46e2-bc61-c05b2553ab48");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public SoldermaskLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // Construction checks the PcbLayerMaterial, SurfaceLayerMaterial and solder mask ids
            // in that order.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        override public EntityReference Reference { get { return new EntityReference<ISoldermaskLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

        public Melnotro.Data.Dimensional.RelativePercentValue? Solid	// These represent user defined attributes (converted into Entity atributes)
        {
            // Solid is a relative percent that is nullable when unknown. It sits alongside the
            // inherited, required Color.
            get { return (Melnotro.Data.Dimensional.RelativePercentValue?)GetPropertyValue("Solid", EntityTypeId); }
            set { SetPropertyValue("Solid", value); }
        }

    }
}
