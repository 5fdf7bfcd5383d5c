namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    [EntityType("c625d9c3-75fe-4644-ae04-207a254434d6")]
    public partial class AmfUIMultiTrigger : AmfUITriggerBase, IAmfUIMultiTrigger
    {
        /// <summary>
        /// Type Id of the <see cref="AmfUIMultiTrigger" /> .
        /// </summary>
        public new static readonly Guid EntityTypeId = new Guid("C625D9C3-75FE-4644-AE04-207A254434D6");
        
        /// <summary>
        /// Gets a reference to this entity.
        /// </summary>
        /// <returns>The entity reference.</returns>
        public override EntityReference Reference
        {
            // Builds a new typed reference object on each read.
            get
            {
                return new EntityReference<IAmfUIMultiTrigger>(this);
            }
        }
        
        /// <summary>
        /// The base trigger constructor has already run when this type check throws.
        /// </summary>
        public AmfUIMultiTrigger(Guid id, ITypeMetadata type) : 
                base(id, type)
        {
            // Only the multi-trigger type is accepted, so collection reads resolve under this
            // entity type id.
            if ((type.IsOfType(EntityTypeId) != true))
            {
                throw new System.ArgumentException("Invalid type metadata", "type");
            }
        }
    }
    
#if false // Repeats IAmfUIMultiTrigger in IAmfUIMultiTrigger.cs (the fuller declaration, which is built).
    public partial interface IAmfUIMultiTrigger : IAmfUITriggerBase
    {
    }
#endif
}
