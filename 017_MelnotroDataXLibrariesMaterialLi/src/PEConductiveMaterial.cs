using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("d2d95de9-8a58-4fcf-9a19-dee42dceb554")]
	public class PEConductiveMaterial: PELayerMaterial, IPEConductiveMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "d2d95de9-8a58-4fcf-9a19-dee42dceb554");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public PEConductiveMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // This passes the PELayerMaterial check in the base constructor first, then checks its
            // own id.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        /// <summary>
        /// There are no extra attributes; only the type identity and the typed reference
        /// distinguish it from the non-conductive PE material.
        /// </summary>
        override public EntityReference Reference { get { return new EntityReference<IPEConductiveMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

    }
}
