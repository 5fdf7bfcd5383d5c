/*
 * Holds a check options entity with a single Boolean, VScoring, kept in the named property storage
 * of EntityBase. Construction fails with ArgumentException when the metadata does not pass
 * IsOfType for EntityTypeId. Reference returns a new interface-typed reference on each read.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("9a063fd2-3259-4108-ba12-ecfa1d1433d1")]
    public class AmfDfmCheckOptions : EntityBase, IAmfDfmCheckOptions
    {
        public static readonly Guid EntityTypeId = new Guid("9a063fd2-3259-4108-ba12-ecfa1d1433d1");

        public AmfDfmCheckOptions(Guid id, ITypeMetadata type): base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            get { return new EntityReference<IAmfDfmCheckOptions>(this); }
        }

        #endregion



        #region IAmfDfmCheckOptions member implementations
           
        public Boolean VScoring
        {
            // Read as Boolean with EntityTypeId and written back under the same nameof key, so
            // renaming the property also changes the stored key.
            get { return GetPropertyValue<Boolean>(nameof(VScoring), EntityTypeId); }
            set { SetPropertyValue(nameof(VScoring), value); }
        }
          
        #endregion

    }
}
