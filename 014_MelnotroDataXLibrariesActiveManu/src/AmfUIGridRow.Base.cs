/*
 * Gives the grid row UI element its entity type id, which the PaddingSize getter uses, and rejects
 * construction with metadata of another type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("fb2f8a36-598f-41be-9211-1da164992380")]
    public partial class AmfUIGridRow : AmfUIElement, IAmfUIGridRow
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUIGridRow" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("FB2F8A36-598F-41BE-9211-1DA164992380");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Returns a new reference object on each read, typed to the row's interface.
                return new EntityReference<IAmfUIGridRow>(this);
            }
        }
        
        /// <summary>
        /// The base AmfUIElement constructor runs first with the same id and metadata; the type
        /// check follows it.
        /// </summary>
        public AmfUIGridRow(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            if ((type.IsOfType(EntityTypeId) != true))
            {
                // Thrown with the parameter name type, after the base has already been
                // initialised.
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
