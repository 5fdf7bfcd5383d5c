/*
 * Binds the tabs container UI element to its type id, which is used when SelectedIndex and
 * BorderThickness are read. Construction with metadata of another type is refused.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("d240bfbe-fd8a-4b09-bde4-cd26a11299ed")]
    public partial class AmfUITabsContainer : AmfUIElement, IAmfUITabsContainer
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUITabsContainer" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("D240BFBE-FD8A-4B09-BDE4-CD26A11299ED");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Returns a new reference typed as IAmfUITabsContainer on every read.
                return new EntityReference<IAmfUITabsContainer>(this);
            }
        }
        
        public AmfUITabsContainer(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Runs after base(id, type); a result other than true ends construction with an
            // ArgumentException.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
