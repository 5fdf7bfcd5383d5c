/*
 * Defines the option set property presenter UI element and its type id. Plain values are read
 * under that id, while SelectorItems and ItemsFilters go through the reference-collection helper.
 * The constructor rejects metadata of another type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("8c46073c-93ff-4fcc-b2d3-740bacc85de2")]
    public partial class AmfUIOptionSetPropertyPresenter : AmfUIElement, IAmfUIOptionSetPropertyPresenter
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUIOptionSetPropertyPresenter" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("8C46073C-93FF-4FCC-B2D3-740BACC85DE2");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // A new typed reference is built each time this property is read.
                return new EntityReference<IAmfUIOptionSetPropertyPresenter>(this);
            }
        }
        
        public AmfUIOptionSetPropertyPresenter(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Runs after the base constructor, so a failed check throws only after base
            // initialisation.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
