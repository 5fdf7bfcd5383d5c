/*
 * Wraps a delivery option entity holding time, ordering, a localized name, a logo address and a
 * cost, stored in the named property storage of EntityBase. Ordering, Name and LogoUrl are read
 * with the typed GetPropertyValue<T>. Time and Cost are read untyped and passed through
 * ConvertToNullable, so they surface as nullable values.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("1d6ffca1-cb8d-4ee0-a869-a87a04248545")]
    public class AmfDeliveryOption : EntityBase, IAmfDeliveryOption
    {
        public static readonly Guid EntityTypeId = new Guid("1d6ffca1-cb8d-4ee0-a869-a87a04248545");

        public AmfDeliveryOption(Guid id, ITypeMetadata type): base(id, type)
        {
            // Rejects metadata that fails IsOfType for EntityTypeId with ArgumentException; the
            // base constructor has already run by then.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            get { return new EntityReference<IAmfDeliveryOption>(this); }
        }

        #endregion



        #region IAmfDeliveryOption member implementations
           
        public TimeSpan? Time
        {
            // Read through the untyped overload plus ConvertToNullable<TimeSpan>. The setter
            // passes the nullable value on unchanged, including null.
            get { return ConvertToNullable<TimeSpan>(GetPropertyValue(nameof(Time), EntityTypeId)); }
            set { SetPropertyValue(nameof(Time), value); }
        }

        public Int32 Ordering
        {
            get { return GetPropertyValue<Int32>(nameof(Ordering), EntityTypeId); }
            set { SetPropertyValue(nameof(Ordering), value); }
        }

        public LString Name
        {
            // Name is an LString from the globalization namespace rather than a plain String,
            // unlike LogoUrl.
            get { return GetPropertyValue<LString>(nameof(Name), EntityTypeId); }
            set { SetPropertyValue(nameof(Name), value); }
        }

        public String LogoUrl
        {
            get { return GetPropertyValue<String>(nameof(LogoUrl), EntityTypeId); }
            set { SetPropertyValue(nameof(LogoUrl), value); }
        }

        public Decimal? Cost
        {
            get { return ConvertToNullable<Decimal>(GetPropertyValue(nameof(Cost), EntityTypeId)); }
            set { SetPropertyValue(nameof(Cost), value); }
        }
          
        #endregion

    }
}
