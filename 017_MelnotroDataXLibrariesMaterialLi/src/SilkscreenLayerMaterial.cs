using System;
using System.Linq;
using Melnotro.Data.Dimensional;
using System.Numerics;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("37ec5ae6-f5c3-4719-a24f-d443f88609db")]
	public class SilkscreenLayerMaterial: PcbLayerMaterial, ISilkscreenLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "37ec5ae6-f5c3-4719-a24f-d443f88609db");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public SilkscreenLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // The base constructor checks the PcbLayerMaterial id before this check runs.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        override public EntityReference Reference { get { return new EntityReference<ISilkscreenLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

        public System.Numerics.Color8 Color	// These represent user defined attributes (converted into Entity atributes)
        {
            // The non-nullable Color8 cast throws when no color is stored. The attribute is scoped
            // to the silkscreen type id, separate from the Color on the plating and surface types.
            get { return (System.Numerics.Color8)GetPropertyValue("Color", EntityTypeId); }
            set { SetPropertyValue("Color", value); }
        }

    }
}
