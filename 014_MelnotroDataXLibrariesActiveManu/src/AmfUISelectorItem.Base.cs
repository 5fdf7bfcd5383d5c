/*
 * Gives the selector item UI element its type id. Value, name, hint, colour and the nullable cost
 * and time impacts are read under that id, and construction needs metadata that reports this type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("5996245e-8acb-41b7-918d-3670e40dd045")]
    public partial class AmfUISelectorItem : AmfUIElement, IAmfUISelectorItem
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUISelectorItem" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("5996245E-8ACB-41B7-918D-3670E40DD045");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Returns a new reference typed as IAmfUISelectorItem, the same interface that the
                // option set presenter's SelectorItems collection refers to.
                return new EntityReference<IAmfUISelectorItem>(this);
            }
        }
        
        public AmfUISelectorItem(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Only a true result lets construction finish.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
