using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("d145d278-8dce-4c31-a2bf-2cdd89e92265")]
	public class PENonConductiveMaterial: PELayerMaterial, IPENonConductiveMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "d145d278-8dce-4c31-a2bf-2cdd89e92265");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public PENonConductiveMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // The metadata must report both this id and the PELayerMaterial id, or one of the two
            // constructors throws.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        /// <summary>
        /// The typed reference is the only member here. It keeps non-conductive PE records apart
        /// from conductive ones when they are referenced.
        /// </summary>
        override public EntityReference Reference { get { return new EntityReference<IPENonConductiveMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

    }
}
