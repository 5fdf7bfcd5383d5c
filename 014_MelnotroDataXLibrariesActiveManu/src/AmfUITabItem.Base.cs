/*
 * Defines the tab item UI element and its entity type id, which the Name getter passes. The
 * constructor throws for metadata of any other type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("cb2bea32-abb2-432a-b94e-8cce1b5dfba8")]
    public partial class AmfUITabItem : AmfUIElement, IAmfUITabItem
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUITabItem" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("CB2BEA32-ABB2-432A-B94E-8CCE1B5DFBA8");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Each read builds a new reference typed to IAmfUITabItem.
                return new EntityReference<IAmfUITabItem>(this);
            }
        }
        
        public AmfUITabItem(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Follows the base AmfUIElement constructor, so the base runs even when this check
            // then throws.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
