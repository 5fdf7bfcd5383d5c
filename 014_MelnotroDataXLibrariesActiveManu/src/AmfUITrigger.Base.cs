/*
 * Defines the single-condition trigger entity, which derives from the same trigger base as the
 * multi-trigger. Its own type id is used for reading its condition and binding values, and
 * construction accepts only this type's metadata.
 */
namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("c1ff1db0-50c1-47de-b627-eb6917abeef8")]
    public partial class AmfUITrigger : AmfUITriggerBase, IAmfUITrigger
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUITrigger" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("C1FF1DB0-50C1-47DE-B627-EB6917ABEEF8");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            get
            {
                // Returns a new reference typed to IAmfUITrigger, built on each read.
                return new EntityReference<IAmfUITrigger>(this);
            }
        }
        
        public AmfUITrigger(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Checked after the trigger base constructor; only a true result passes.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
}
