/*
 * Exposes a design spec item entity whose only own property, Element, is an EAmfPcbTopologyElement
 * kept in the named property storage of EntityBase. The constructor accepts only type metadata
 * that passes IsOfType for EntityTypeId and throws ArgumentException otherwise.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("56d9da5f-ab5d-445b-a4a8-74ed5367845a")]
    public class AmfDesignSpecItemBase : EntityBase, IAmfDesignSpecItemBase
    {
        public static readonly Guid EntityTypeId = new Guid("56d9da5f-ab5d-445b-a4a8-74ed5367845a");

        public AmfDesignSpecItemBase(Guid id, ITypeMetadata type): base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            // Each read creates a fresh reference typed to IAmfDesignSpecItemBase.
            get { return new EntityReference<IAmfDesignSpecItemBase>(this); }
        }

        #endregion



        #region IAmfDesignSpecItemBase member implementations
           
        public EAmfPcbTopologyElement Element
        {
            // The getter looks the value up with EntityTypeId, while the setter writes by name
            // alone.
            get { return GetPropertyValue<EAmfPcbTopologyElement>(nameof(Element), EntityTypeId); }
            set { SetPropertyValue(nameof(Element), value); }
        }
          
        #endregion

    }
}
