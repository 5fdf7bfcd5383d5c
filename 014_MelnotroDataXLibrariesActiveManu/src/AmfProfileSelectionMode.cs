using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// The profile selection mode determines what to do in case multiple applicable profiles exist in an Active Vault.
    /// </summary>
    [EntityType("9f909ae4-c2ef-464a-b4ed-2981d656dfae")]
    public class AmfProfileSelectionMode : EntityBase, IAmfProfileSelectionMode
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfProfileSelectionMode"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfProfileSelectionMode(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Guards against constructing a selection mode over metadata of another entity type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfProfileSelectionMode>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfProfileSelectionMode".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("9f909ae4-c2ef-464a-b4ed-2981d656dfae");

        #endregion Static entity type identifier

        #region IAmfProfileSelectionMode

		/// <summary>
		/// Gets or sets the PCB profile selection mode.
		/// </summary>
		public EAmfProfileSelectionMode Mode
		{
			// This is a direct enum unboxing, so a null stored mode throws rather than falling
			// back to a default mode.
			get { return (EAmfProfileSelectionMode)GetPropertyValue("Mode", EntityTypeId); }
			set { SetPropertyValue("Mode", value); }
		}

        #endregion IAmfProfileSelectionMode
    }
}
