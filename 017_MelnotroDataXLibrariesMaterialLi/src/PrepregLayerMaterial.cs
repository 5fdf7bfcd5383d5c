using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("e04a4e7f-10f0-42df-add7-587710efd89e")]
	public class PrepregLayerMaterial: DielectricLayerMaterial, IPrepregLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "e04a4e7f-10f0-42df-add7-587710efd89e");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public PrepregLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // Construction checks the PcbLayerMaterial, DielectricLayerMaterial and prepreg ids in
            // that order.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        /// <summary>
        /// There are no extra attributes; prepreg differs from core only by type identity and by
        /// not having foil thicknesses.
        /// </summary>
        override public EntityReference Reference { get { return new EntityReference<IPrepregLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

    }
}
