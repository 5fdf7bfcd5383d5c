/*
 * Ties the expansion design spec, a layer-based spec entity, to one type id. The Min accessor
 * reads under that id, and construction fails for metadata of another type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("431d21a7-09e0-4339-a69d-38070e389d17")]
    public partial class AmfDesignSpecExpansion : AmfDesignSpecItemByLayerBase, IAmfDesignSpecExpansion
    {
        /// <summary>
        /// Type Id of the <see cref="AmfDesignSpecExpansion" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("431D21A7-09E0-4339-A69D-38070E389D17");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // The reference is not cached; each get allocates a new typed reference.
                return new EntityReference<IAmfDesignSpecExpansion>(this);
            }
        }
        
        public AmfDesignSpecExpansion(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Checked only after base(id, type) has run, so metadata of the wrong type still
            // passes through the base constructor before the ArgumentException.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
