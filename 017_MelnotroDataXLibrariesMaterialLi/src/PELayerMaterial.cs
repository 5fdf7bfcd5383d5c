using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("7c1d9ee0-3500-4ed1-aa62-6ad475eedc4e")]
	public class PELayerMaterial: EntityBase, IPELayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "7c1d9ee0-3500-4ed1-aa62-6ad475eedc4e");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public PELayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // This mirrors the PcbLayerMaterial hierarchy but is a separate root under EntityBase.
            // A printed-electronics record is never an IPcbLayerMaterial, even though the
            // properties match.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        /// <summary>
        /// The reference is typed to IPELayerMaterial so that PE references do not mix with the PCB
        /// material family.
        /// </summary>
        override public EntityReference Reference { get { return new EntityReference<IPELayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

        public string Note	// These represent user defined attributes (converted into Entity atributes)
        {
            // The read is keyed by this class's EntityTypeId, so PE subclasses share these
            // attributes under the PE base id.
            get { return (string)GetPropertyValue("Note", EntityTypeId); }
            set { SetPropertyValue("Note", value); }
        }

        public Melnotro.Data.Dimensional.LengthValue Thickness	// These represent user defined attributes (converted into Entity atributes)
        {
            // The non-nullable cast throws if no thickness is stored. Every PE record needs a
            // Thickness before this is read.
            get { return (Melnotro.Data.Dimensional.LengthValue)GetPropertyValue("Thickness", EntityTypeId); }
            set { SetPropertyValue("Thickness", value); }
        }

        public string Description	// These represent user defined attributes (converted into Entity atributes)
        {
            get { return (string)GetPropertyValue("Description", EntityTypeId); }
            set { SetPropertyValue("Description", value); }
        }

        public string Name	// These represent user defined attributes (converted into Entity atributes)
        {
            get { return (string)GetPropertyValue("Name", EntityTypeId); }
            set { SetPropertyValue("Name", value); }
        }

        public string Manufacturer	// These represent user defined attributes (converted into Entity atributes)
        {
            get { return (string)GetPropertyValue("Manufacturer", EntityTypeId); }
            set { SetPropertyValue("Manufacturer", value); }
        }

    }
}
