/*
 * Binds the clearance design spec, a layer-based spec entity, to its own type id. Its OtherElement
 * and Min accessors pass that id when reading stored values.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("0fbf8078-926e-4fec-824e-8d96f2262227")]
    public partial class AmfDesignSpecClearance : AmfDesignSpecItemByLayerBase, IAmfDesignSpecClearance
    {
        /// <summary>
        /// Type Id of the <see cref="AmfDesignSpecClearance" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("0FBF8078-926E-4FEC-824E-8D96F2262227");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Each read returns a new reference typed as IAmfDesignSpecClearance, so two reads
                // give two separate objects.
                return new EntityReference<IAmfDesignSpecClearance>(this);
            }
        }
        
        /// <summary>
        /// Passes the id and metadata to the base first, then checks the metadata against this
        /// type.
        /// </summary>
        public AmfDesignSpecClearance(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
