using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents a template id that defines a Active Manufacturing environment.
    /// </summary>
    [EntityType("f102c2db-1380-4364-9e61-36158c2d682a")]
    public class AmfTemplateId : EntityBase, IAmfTemplateId
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfTemplateId"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfTemplateId(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Guards the template id wrapper against metadata of another type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfTemplateId>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfTemplateId".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("f102c2db-1380-4364-9e61-36158c2d682a");

        #endregion Static entity type identifier

        #region IAmfTemplateId

		/// <summary>
		/// Gets or sets the template id.
		/// </summary>
		public Guid TemplateId
		{
			// A direct Guid unboxing, so a null stored value throws rather than returning
			// Guid.Empty.
			get { return (Guid)GetPropertyValue("TemplateId", EntityTypeId); }
			set { SetPropertyValue("TemplateId", value); }
		}

        #endregion IAmfTemplateId
    }
}
