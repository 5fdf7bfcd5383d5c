using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("4be0915d-5b0d-4c59-8fae-d57f8650d474")]
	public class FoilLayerMaterial: ConductiveLayerMaterial, IFoilLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "4be0915d-5b0d-4c59-8fae-d57f8650d474");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public FoilLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // Three checks run in order: PcbLayerMaterial, ConductiveLayerMaterial, then this one.
            // The metadata must report all three ids.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        override public EntityReference Reference { get { return new EntityReference<IFoilLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

        public string Process	// These represent user defined attributes (converted into Entity atributes)
        {
            // This Process is stored under the foil type id, separate from
            // CopperPlatingLayerMaterial.Process.
            get { return (string)GetPropertyValue("Process", EntityTypeId); }
            set { SetPropertyValue("Process", value); }
        }

        public Melnotro.Data.Dimensional.MassOunceValue Weight	// These represent user defined attributes (converted into Entity atributes)
        {
            // The weight is non-nullable and throws if unset. The standard choices are listed in
            // EFoilLayerMaterialWeight, such as 0.5oz or 1oz, but any MassOunceValue is accepted
            // here.
            get { return (Melnotro.Data.Dimensional.MassOunceValue)GetPropertyValue("Weight", EntityTypeId); }
            set { SetPropertyValue("Weight", value); }
        }

    }
}
