/*
 * Describes a rule entity by the conditions it names: a thickness range, a collection of layer
 * materials, a layer kind and a topology element, each paired with a Boolean Except flag. Values
 * live in the named storage of EntityBase. Scalar and enum properties go through GetPropertyValue
 * with EntityTypeId, the optional thickness bounds also pass through ConvertToNullable, and
 * Materials uses a collection-specific getter. The class only stores these fields and evaluates
 * none of them.
 */
using System;
using System.Collections.Generic;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.MaterialLibrary;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("cc72037e-006b-4584-8b5a-032f494f0dc8")]
    public class AmfDfmRuleBase : EntityBase, IAmfDfmRuleBase
    {
        public static readonly Guid EntityTypeId = new Guid("cc72037e-006b-4584-8b5a-032f494f0dc8");

        public AmfDfmRuleBase(Guid id, ITypeMetadata type): base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            get { return new EntityReference<IAmfDfmRuleBase>(this); }
        }

        #endregion



        #region IAmfDfmRuleBase member implementations
           
        public DimValue? ThicknessMax
        {
            // Both bounds are nullable DimValue values read through ConvertToNullable. Neither
            // setter compares ThicknessMin with ThicknessMax.
            get { return ConvertToNullable<DimValue>(GetPropertyValue(nameof(ThicknessMax), EntityTypeId)); }
            set { SetPropertyValue(nameof(ThicknessMax), value); }
        }

        public DimValue? ThicknessMin
        {
            get { return ConvertToNullable<DimValue>(GetPropertyValue(nameof(ThicknessMin), EntityTypeId)); }
            set { SetPropertyValue(nameof(ThicknessMin), value); }
        }

        /// <summary>
        /// ExceptMaterials, ExceptLayer and ExceptElement are stored separately from the values
        /// they sit beside, and nothing here links a flag to its value.
        /// </summary>
        public Boolean ExceptMaterials
        {
            get { return GetPropertyValue<Boolean>(nameof(ExceptMaterials), EntityTypeId); }
            set { SetPropertyValue(nameof(ExceptMaterials), value); }
        }

        public ICollection<IEntityReference<IPcbLayerMaterial>> Materials
        {
            // Unlike the other getters, this one passes no EntityTypeId and returns a collection
            // of entity references to IPcbLayerMaterial. The setter hands the whole collection to
            // SetPropertyValue.
            get { return GetEntityReferenceCollectionPropertyValue<IPcbLayerMaterial>(nameof(Materials)); }
            set { SetPropertyValue(nameof(Materials), value); }
        }

        public Boolean ExceptLayer
        {
            get { return GetPropertyValue<Boolean>(nameof(ExceptLayer), EntityTypeId); }
            set { SetPropertyValue(nameof(ExceptLayer), value); }
        }

        public EAmfPcbTopologyLayerKind Layer
        {
            get { return GetPropertyValue<EAmfPcbTopologyLayerKind>(nameof(Layer), EntityTypeId); }
            set { SetPropertyValue(nameof(Layer), value); }
        }

        public Boolean ExceptElement
        {
            get { return GetPropertyValue<Boolean>(nameof(ExceptElement), EntityTypeId); }
            set { SetPropertyValue(nameof(ExceptElement), value); }
        }

        public EAmfPcbTopologyElement Element
        {
            get { return GetPropertyValue<EAmfPcbTopologyElement>(nameof(Element), EntityTypeId); }
            set { SetPropertyValue(nameof(Element), value); }
        }
          
        #endregion

    }
}
