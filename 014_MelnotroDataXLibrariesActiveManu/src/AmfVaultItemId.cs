using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents a container for identifications related to an item in a Vault.
    /// </summary>
    [EntityType("bdf7fccf-097a-41b8-b672-a19389374dda")]
    public class AmfVaultItemId : EntityBase, IAmfVaultItemId
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfVaultItemId"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfVaultItemId(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Throws ArgumentException if the metadata fails IsOfType for the vault item id type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfVaultItemId>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfVaultItemId".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("bdf7fccf-097a-41b8-b672-a19389374dda");

        #endregion Static entity type identifier

        #region IAmfVaultItemId

		/// <summary>
		/// Gets or sets the unique identifier of the item revision in the given vault.
		/// Non-versioned items will contain Guid.Empty for this.
		/// </summary>
		public Guid ItemRevisionId
		{
			// Guid.Empty here marks a non-versioned item, so callers must not treat it as a lookup
			// key. A null stored value throws on unboxing.
			get { return (Guid)GetPropertyValue("ItemRevisionId", EntityTypeId); }
			set { SetPropertyValue("ItemRevisionId", value); }
		}
		/// <summary>
		/// Gets or sets the unique identifier of the revision independent item container id.
		/// </summary>
		public Guid ItemId
		{
			// A direct Guid unboxing that throws if unset.
			get { return (Guid)GetPropertyValue("ItemId", EntityTypeId); }
			set { SetPropertyValue("ItemId", value); }
		}

        #endregion IAmfVaultItemId
    }
}
