/*
 * Wraps an entity holding one String, OutputJobTemplateId, in the named storage of EntityBase. The
 * constructor accepts only metadata that passes IsOfType for EntityTypeId. Reference creates a new
 * interface-typed reference on each read.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("551de040-5e25-422c-a7e5-e0b367390375")]
    public class AmfOutJobTemplateId : EntityBase, IAmfOutJobTemplateId
    {
        public static readonly Guid EntityTypeId = new Guid("551de040-5e25-422c-a7e5-e0b367390375");

        public AmfOutJobTemplateId(Guid id, ITypeMetadata type): base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            get { return new EntityReference<IAmfOutJobTemplateId>(this); }
        }

        #endregion



        #region IAmfOutJobTemplateId member implementations
           
        public String OutputJobTemplateId
        {
            // Unlike AmfFabProfileId, the identifier is kept as a String, not a Guid, so this
            // property enforces no format.
            get { return GetPropertyValue<String>(nameof(OutputJobTemplateId), EntityTypeId); }
            set { SetPropertyValue(nameof(OutputJobTemplateId), value); }
        }
          
        #endregion

    }
}
