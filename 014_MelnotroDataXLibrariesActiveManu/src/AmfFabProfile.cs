/*
 * Represents a fab profile entity holding Double time and cost factors, a localized name, a group
 * flag, a parent profile reference, a set of references to IAmfDfmRuleBase rules and a set of
 * EAmfFabricationPool values. Scalar and reference properties use the named storage of EntityBase
 * with EntityTypeId. Rules and Pools have getters only and are built from stored sets on each
 * read.
 */
using System;
using System.Collections.Generic;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("5a555389-3d0d-49f4-beb4-2b1c5cbaf0ec")]
    public class AmfFabProfile : EntityBase, IAmfFabProfile
    {
        public static readonly Guid EntityTypeId = new Guid("5a555389-3d0d-49f4-beb4-2b1c5cbaf0ec");

        public AmfFabProfile(Guid id, ITypeMetadata type): base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            get { return new EntityReference<IAmfFabProfile>(this); }
        }

        #endregion



        #region IAmfFabProfile member implementations
           
        public Double RelTime
        {
            get { return GetPropertyValue<Double>(nameof(RelTime), EntityTypeId); }
            set { SetPropertyValue(nameof(RelTime), value); }
        }

        public Double RelCost
        {
            get { return GetPropertyValue<Double>(nameof(RelCost), EntityTypeId); }
            set { SetPropertyValue(nameof(RelCost), value); }
        }

        public ISet<IEntityReference<IAmfDfmRuleBase>> Rules
        {
            // There is no setter. The set of rule references comes from
            // GetEntityReferenceSetPropertyValue, which, unlike GetPropertyValue, receives no
            // EntityTypeId.
            get { return GetEntityReferenceSetPropertyValue<IAmfDfmRuleBase>(nameof(Rules)); }
        }

        public ISet<EAmfFabricationPool> Pools
        {
            // Pools are stored as a set of Int32, and ConvertEnumSet maps them to
            // EAmfFabricationPool values on every read. There is no setter.
            get { return ConvertEnumSet<EAmfFabricationPool>(GetPropertyValue<ISet<Int32>>(nameof(Pools), EntityTypeId)); }
        }

        public IEntityReference<IAmfFabProfile> Parent
        {
            // Points to another IAmfFabProfile, so a profile can reference a parent of its own
            // kind.
            get { return GetPropertyValue<IEntityReference<IAmfFabProfile>>(nameof(Parent), EntityTypeId); }
            set { SetPropertyValue(nameof(Parent), value); }
        }

        public LString Name
        {
            get { return GetPropertyValue<LString>(nameof(Name), EntityTypeId); }
            set { SetPropertyValue(nameof(Name), value); }
        }

        public Boolean IsGroup
        {
            get { return GetPropertyValue<Boolean>(nameof(IsGroup), EntityTypeId); }
            set { SetPropertyValue(nameof(IsGroup), value); }
        }
          
        #endregion

    }
}
