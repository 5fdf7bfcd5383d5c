/*
 * Defines the annular ring design spec as a layer-based spec entity tied to one fixed entity type
 * id. Its Min and Max accessors read values under that id, and the constructor refuses metadata of
 * any other type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("4f097975-90d2-4a02-814b-4f4d020d75e7")]
    public partial class AmfDesignSpecAnnularRing : AmfDesignSpecItemByLayerBase, IAmfDesignSpecAnnularRing
    {
        /// <summary>
        /// Type Id of the <see cref="AmfDesignSpecAnnularRing" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("4F097975-90D2-4A02-814B-4F4D020D75E7");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // A new reference object is built on every read. It is typed to the interface
                // rather than to the class.
                return new EntityReference<IAmfDesignSpecAnnularRing>(this);
            }
        }
        
        public AmfDesignSpecAnnularRing(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Runs after the base constructor; any result other than true throws.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
