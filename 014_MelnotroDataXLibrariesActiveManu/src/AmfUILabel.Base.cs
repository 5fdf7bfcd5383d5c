/*
 * Defines the label UI element entity and its type id, under which TextType, Text and IsInline are
 * read. Construction accepts only metadata that reports this type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("8f91c296-a9e9-48ac-a563-d02a413998b0")]
    public partial class AmfUILabel : AmfUIElement, IAmfUILabel
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUILabel" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("8F91C296-A9E9-48AC-A563-D02A413998B0");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Allocates a new reference typed as IAmfUILabel on every read.
                return new EntityReference<IAmfUILabel>(this);
            }
        }
        
        public AmfUILabel(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Any result from IsOfType other than true throws, after base(id, type) has already
            // run.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
