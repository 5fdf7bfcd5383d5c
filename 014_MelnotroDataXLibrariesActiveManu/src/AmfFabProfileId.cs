/*
 * Wraps an entity whose single property, FabProfileId, holds a Guid value in the named storage of
 * EntityBase. The constructor checks the type metadata against EntityTypeId. Reference yields a
 * new reference typed to IAmfFabProfileId on each read.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("7b399150-8438-4685-b856-a0e45788f15d")]
    public class AmfFabProfileId : EntityBase, IAmfFabProfileId
    {
        public static readonly Guid EntityTypeId = new Guid("7b399150-8438-4685-b856-a0e45788f15d");

        public AmfFabProfileId(Guid id, ITypeMetadata type): base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            get { return new EntityReference<IAmfFabProfileId>(this); }
        }

        #endregion



        #region IAmfFabProfileId member implementations
           
        public Guid FabProfileId
        {
            // Stored as a plain Guid rather than as an entity reference, so nothing here resolves
            // it to a profile.
            get { return GetPropertyValue<Guid>(nameof(FabProfileId), EntityTypeId); }
            set { SetPropertyValue(nameof(FabProfileId), value); }
        }
          
        #endregion

    }
}
