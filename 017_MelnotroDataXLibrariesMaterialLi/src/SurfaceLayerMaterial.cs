using System;
using System.Linq;
using Melnotro.Data.Dimensional;
using System.Numerics;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("9109e981-d54f-4a55-a2d6-411d58cb5c47")]
	public class SurfaceLayerMaterial: PcbLayerMaterial, ISurfaceLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "9109e981-d54f-4a55-a2d6-411d58cb5c47");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public SurfaceLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // This is the base for solder mask and coverlay. Their metadata must satisfy this id
            // and the PcbLayerMaterial id.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        override public EntityReference Reference { get { return new EntityReference<ISurfaceLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

        public Melnotro.Data.Dimensional.TemperatureValue? GlassTransTemp	// These represent user defined attributes (converted into Entity atributes)
        {
            // These electrical and thermal attributes repeat those on DielectricLayerMaterial but
            // are stored under this type's id. Values set on one family never appear on the other.
            get { return (Melnotro.Data.Dimensional.TemperatureValue?)GetPropertyValue("GlassTransTemp", EntityTypeId); }
            set { SetPropertyValue("GlassTransTemp", value); }
        }

        public Melnotro.Data.Dimensional.DimensionlessValue? LossTangent	// These represent user defined attributes (converted into Entity atributes)
        {
            get { return (Melnotro.Data.Dimensional.DimensionlessValue?)GetPropertyValue("LossTangent", EntityTypeId); }
            set { SetPropertyValue("LossTangent", value); }
        }

        public Melnotro.Data.Dimensional.DimensionlessValue? DielectricConstant	// These represent user defined attributes (converted into Entity atributes)
        {
            // The value is nullable, and null means not recorded. Read it together with Frequency,
            // which gives the measurement point.
            get { return (Melnotro.Data.Dimensional.DimensionlessValue?)GetPropertyValue("DielectricConstant", EntityTypeId); }
            set { SetPropertyValue("DielectricConstant", value); }
        }

        public Melnotro.Data.Dimensional.FrequencyValue? Frequency	// These represent user defined attributes (converted into Entity atributes)
        {
            get { return (Melnotro.Data.Dimensional.FrequencyValue?)GetPropertyValue("Frequency", EntityTypeId); }
            set { SetPropertyValue("Frequency", value); }
        }

        public System.Numerics.Color8 Color	// These represent user defined attributes (converted into Entity atributes)
        {
            // Unlike the nullable values above, Color is required: reading it unset throws on
            // unboxing.
            get { return (System.Numerics.Color8)GetPropertyValue("Color", EntityTypeId); }
            set { SetPropertyValue("Color", value); }
        }

    }
}
