/*
 * Exposes a component entity with quantity, populate flag, part number, package, designators,
 * description and category as typed properties over the named property storage of EntityBase. Each
 * getter reads its value by nameof key together with EntityTypeId. Each setter writes under the
 * same key without the type id. The constructor checks the supplied type metadata once, so only
 * metadata that passes IsOfType for this entity type yields an instance.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("ea89fa20-b42c-4e6f-ab00-0040dc2fe9fb")]
    public class AmfBomComponent : EntityBase, IAmfBomComponent
    {
        /// <summary>
        /// Must stay equal to the GUID in the EntityType attribute above, because the constructor
        /// check and every getter use this field rather than the attribute.
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("ea89fa20-b42c-4e6f-ab00-0040dc2fe9fb");

        public AmfBomComponent(Guid id, ITypeMetadata type): base(id, type)
        {
            // Runs after the base constructor has already taken id and type. Metadata for which
            // IsOfType returns false throws ArgumentException, so no instance exists with a
            // mismatched type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            // A new EntityReference is built on every read, typed to the interface rather than to
            // this class.
            get { return new EntityReference<IAmfBomComponent>(this); }
        }

        #endregion



        #region IAmfBomComponent member implementations
           
        public Int32 Quantity
        {
            get { return GetPropertyValue<Int32>(nameof(Quantity), EntityTypeId); }
            set { SetPropertyValue(nameof(Quantity), value); }
        }

        public Boolean Populate
        {
            get { return GetPropertyValue<Boolean>(nameof(Populate), EntityTypeId); }
            set { SetPropertyValue(nameof(Populate), value); }
        }

        public String PartNumber
        {
            get { return GetPropertyValue<String>(nameof(PartNumber), EntityTypeId); }
            set { SetPropertyValue(nameof(PartNumber), value); }
        }

        public String Package
        {
            get { return GetPropertyValue<String>(nameof(Package), EntityTypeId); }
            set { SetPropertyValue(nameof(Package), value); }
        }

        public String Designators
        {
            get { return GetPropertyValue<String>(nameof(Designators), EntityTypeId); }
            set { SetPropertyValue(nameof(Designators), value); }
        }

        public String Description
        {
            get { return GetPropertyValue<String>(nameof(Description), EntityTypeId); }
            set { SetPropertyValue(nameof(Description), value); }
        }

        public String Category
        {
            get { return GetPropertyValue<String>(nameof(Category), EntityTypeId); }
            set { SetPropertyValue(nameof(Category), value); }
        }
          
        #endregion

    }
}
