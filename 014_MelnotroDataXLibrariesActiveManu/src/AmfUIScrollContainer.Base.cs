/*
 * Declares the scroll container UI element with its own type id, which is used when its behaviour
 * and border text properties are read. Construction is allowed only with metadata of this type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("835647d0-2f15-4b09-8fd5-0110282efea6")]
    public partial class AmfUIScrollContainer : AmfUIElement, IAmfUIScrollContainer
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUIScrollContainer" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("835647D0-2F15-4B09-8FD5-0110282EFEA6");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // The reference is not stored; each read yields a new reference typed to
                // IAmfUIScrollContainer.
                return new EntityReference<IAmfUIScrollContainer>(this);
            }
        }
        
        public AmfUIScrollContainer(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Checked once base(id, type) has run; a result other than true throws.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
