using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("ae757cd9-a644-48a7-a3f8-9337580d1b57")]
	public class ConductiveLayerMaterial: PcbLayerMaterial, IConductiveLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "ae757cd9-a644-48a7-a3f8-9337580d1b57");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public ConductiveLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // The base constructor has already validated the PcbLayerMaterial id. This adds the
            // conductive id, so the metadata has to satisfy both.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        /// <summary>
        /// This adds no properties of its own. It exists as a type level that FoilLayerMaterial
        /// derives from, and the reference names the conductive interface.
        /// </summary>
        override public EntityReference Reference { get { return new EntityReference<IConductiveLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

    }
}
