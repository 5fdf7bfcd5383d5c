/*
 * Ties the composite option set presenter, a UI element, to its entity type id. The PictureUrl,
 * Name and Hint getters read under that id, and the constructor throws for metadata that does not
 * report this type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("1d6476b8-c003-4285-bfd1-78be39543b1a")]
    public partial class AmfUIOptionSetCompositePropertyPresenter : AmfUIElement, IAmfUIOptionSetCompositePropertyPresenter
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUIOptionSetCompositePropertyPresenter" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("1D6476B8-C003-4285-BFD1-78BE39543B1A");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Returns a new reference typed to the presenter's interface on each access.
                return new EntityReference<IAmfUIOptionSetCompositePropertyPresenter>(this);
            }
        }
        
        public AmfUIOptionSetCompositePropertyPresenter(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Checked after the AmfUIElement constructor; only a true result lets construction
            // finish.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
