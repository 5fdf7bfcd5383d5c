using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("58575900-6e27-4a35-bb32-a413aee68804")]
	public class DielectricLayerMaterial: PcbLayerMaterial, IDielectricLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "58575900-6e27-4a35-bb32-a413aee68804");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public DielectricLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // This is the base for core and prepreg. Their metadata must report this id as well as
            // the PcbLayerMaterial id.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        override public EntityReference Reference { get { return new EntityReference<IDielectricLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

        public Melnotro.Data.Dimensional.TemperatureValue? GlassTransTemp	// These represent user defined attributes (converted into Entity atributes)
        {
            // This is nullable, unlike Thickness, so a missing value reads as null instead of
            // throwing. Callers must handle the absent case.
            get { return (Melnotro.Data.Dimensional.TemperatureValue?)GetPropertyValue("GlassTransTemp", EntityTypeId); }
            set { SetPropertyValue("GlassTransTemp", value); }
        }

        public Melnotro.Data.Dimensional.DimensionlessValue? LossTangent	// These represent user defined attributes (converted into Entity atributes)
        {
            // LossTangent and DielectricConstant are unit-less values. Frequency records the
            // frequency at which they were measured, so compare the two only together with it.
            get { return (Melnotro.Data.Dimensional.DimensionlessValue?)GetPropertyValue("LossTangent", EntityTypeId); }
            set { SetPropertyValue("LossTangent", value); }
        }

        public Melnotro.Data.Dimensional.DimensionlessValue? DielectricConstant	// These represent user defined attributes (converted into Entity atributes)
        {
            // The same names are declared again on SurfaceLayerMaterial under another type id. The
            // two hierarchies do not share storage for them.
            get { return (Melnotro.Data.Dimensional.DimensionlessValue?)GetPropertyValue("DielectricConstant", EntityTypeId); }
            set { SetPropertyValue("DielectricConstant", value); }
        }

        public Melnotro.Data.Dimensional.FrequencyValue? Frequency	// These represent user defined attributes (converted into Entity atributes)
        {
            get { return (Melnotro.Data.Dimensional.FrequencyValue?)GetPropertyValue("Frequency", EntityTypeId); }
            set { SetPropertyValue("Frequency", value); }
        }

        public Melnotro.Data.Dimensional.RelativePercentValue? Resin	// These represent user defined attributes (converted into Entity atributes)
        {
            // Resin is held as a relative percent, and null when unknown.
            get { return (Melnotro.Data.Dimensional.RelativePercentValue?)GetPropertyValue("Resin", EntityTypeId); }
            set { SetPropertyValue("Resin", value); }
        }

        public string Constructions	// These represent user defined attributes (converted into Entity atributes)
        {
            // Constructions is kept as a free-form string with no parsing or validation here.
            get { return (string)GetPropertyValue("Constructions", EntityTypeId); }
            set { SetPropertyValue("Constructions", value); }
        }

    }
}
