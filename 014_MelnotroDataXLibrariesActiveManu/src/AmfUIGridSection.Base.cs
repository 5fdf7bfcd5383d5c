/*
 * Declares the grid section UI element with its own type id. EntityTypeId hides the base id, so
 * the PaddingSize getter looks up values under the section's type.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("5de4660f-09e7-4e10-971c-125531433b05")]
    public partial class AmfUIGridSection : AmfUIElement, IAmfUIGridSection
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUIGridSection" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("5DE4660F-09E7-4E10-971C-125531433B05");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Builds a reference typed to IAmfUIGridSection each time it is read.
                return new EntityReference<IAmfUIGridSection>(this);
            }
        }
        
        public AmfUIGridSection(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // The base constructor has already run; metadata that is not of this type makes
            // construction throw here.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
