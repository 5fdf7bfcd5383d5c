using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("cd632416-6fe1-4ea1-bb89-01d4b2eae217")]
	public class FlexCoverlayLayerMaterial: SurfaceLayerMaterial, IFlexCoverlayLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "cd632416-6fe1-4ea1-bb89-01d4b2eae217");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public FlexCoverlayLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // Construction checks the PcbLayerMaterial, SurfaceLayerMaterial and coverlay ids in
            // that order.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        override public EntityReference Reference { get { return new EntityReference<IFlexCoverlayLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

        public Melnotro.Data.Dimensional.ElectricalResistivityValue? VolumeResistivity	// These represent user defined attributes (converted into Entity atributes)
        {
            // This is nullable and reads as null when absent. Resistivity is stored only for
            // coverlay, not for other surface materials.
            get { return (Melnotro.Data.Dimensional.ElectricalResistivityValue?)GetPropertyValue("VolumeResistivity", EntityTypeId); }
            set { SetPropertyValue("VolumeResistivity", value); }
        }

        public Melnotro.Data.Dimensional.DielectricStrengthValue? DielectricStrength	// These represent user defined attributes (converted into Entity atributes)
        {
            // Null means not recorded. The unit is carried by DielectricStrengthValue.
            get { return (Melnotro.Data.Dimensional.DielectricStrengthValue?)GetPropertyValue("DielectricStrength", EntityTypeId); }
            set { SetPropertyValue("DielectricStrength", value); }
        }

    }
}
