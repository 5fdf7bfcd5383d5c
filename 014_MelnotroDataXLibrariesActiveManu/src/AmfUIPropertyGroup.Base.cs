/*
 * Binds the property group UI element to its entity type id. The group's name, hint, expand and
 * activation properties are read under that id, and other metadata types are refused at
 * construction.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("c894bbf7-8a1e-41a6-afe2-e0158a07ab2c")]
    public partial class AmfUIPropertyGroup : AmfUIElement, IAmfUIPropertyGroup
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUIPropertyGroup" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("C894BBF7-8A1E-41A6-AFE2-E0158A07AB2C");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Creates a fresh reference typed as IAmfUIPropertyGroup on each read.
                return new EntityReference<IAmfUIPropertyGroup>(this);
            }
        }
        
        public AmfUIPropertyGroup(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Runs after the base constructor; anything but a true result throws ArgumentException
            // for type.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
