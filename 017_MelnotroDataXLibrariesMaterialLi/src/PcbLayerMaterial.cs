using System;
using System.Linq;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;          // We work with Data Sources or Providers for Entities.

    // An Entity is an object in memory that is populated from a Data Source.
    [EntityType("68edf46d-ac61-4174-b11f-6cc643a345c1")]
	public class PcbLayerMaterial: EntityBase, IPcbLayerMaterial
	{
		// The EntityTypeId is used to map the source to the type class.
        public static readonly Guid EntityTypeId = new Guid( "68edf46d-ac61-4174-b11f-6cc643a345c1");

        // Default constructor MUST take only the Guid and the TypeMetaData
		public PcbLayerMaterial( Guid id, ITypeMetadata type) : base( id, type)
		{
            // Every constructor in the chain checks its own type id. A derived type's metadata
            // must therefore report IsOfType for each ancestor id, or the base constructor throws
            // before the derived check runs.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", "type");
		}

        /// <summary>
        /// Each subclass overrides this so that the reference carries the most derived interface.
        /// Omitting the override would make a subtype's reference look like a plain
        /// IPcbLayerMaterial.
        /// </summary>
        override public EntityReference Reference { get { return new EntityReference<IPcbLayerMaterial>( this); } }

        // One thing this API can't handle is name conflicts.  It can't work with two properties
        // in a base type and derived type with the same name.  This is a limitation of
        // the strongly typed API.

        public string Note	// These represent user defined attributes (converted into Entity atributes)
        {
            // The lookup is scoped to this class's EntityTypeId, not the runtime type's.
            // Subclasses inheriting this getter still read the attribute declared on
            // PcbLayerMaterial.
            get { return (string)GetPropertyValue("Note", EntityTypeId); }
            set { SetPropertyValue("Note", value); }
        }

        public Melnotro.Data.Dimensional.LengthValue Thickness	// These represent user defined attributes (converted into Entity atributes)
        {
            // This is a non-nullable cast, so if the stored value is null it throws on unboxing
            // rather than returning a default.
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
            // Name and Description are plain stored attributes with no uniqueness or emptiness
            // check here. A null or empty value is returned as stored.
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
