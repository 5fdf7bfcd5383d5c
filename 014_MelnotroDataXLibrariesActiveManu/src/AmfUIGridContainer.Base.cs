/*
 * Declares the grid container UI element as an entity with a fixed type id. Its text and flag
 * properties are read under that id, and the constructor accepts only metadata that reports this
 * type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("bef5f314-2875-41a5-8c38-dfbc736282a3")]
    public partial class AmfUIGridContainer : AmfUIElement, IAmfUIGridContainer
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUIGridContainer" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("BEF5F314-2875-41A5-8C38-DFBC736282A3");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Typed to IAmfUIGridContainer; a new reference is created on each access.
                return new EntityReference<IAmfUIGridContainer>(this);
            }
        }
        
        public AmfUIGridContainer(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Comparing with true means only a true answer lets construction finish; every other
            // result throws.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
