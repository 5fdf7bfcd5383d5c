/*
 * Models an option entity carrying a localized name, a default flag, a display colour, and its
 * impact on time and cost in both absolute and Rel form. Apart from Name, every property is
 * nullable and is read by fetching the untyped stored value and passing it through
 * ConvertToNullable<T>. Setters store the nullable value as given under the nameof key, without
 * EntityTypeId.
 */
using System;
using System.Numerics;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("042d1396-9429-45fd-ba54-bfa73578100c")]
    public class AmfOption : EntityBase, IAmfOption
    {
        public static readonly Guid EntityTypeId = new Guid("042d1396-9429-45fd-ba54-bfa73578100c");

        public AmfOption(Guid id, ITypeMetadata type): base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            get { return new EntityReference<IAmfOption>(this); }
        }

        #endregion



        #region IAmfOption member implementations
           
        /// <summary>
        /// The Rel pair holds Double values, while TimeImpact and CostImpact hold TimeSpan and
        /// Decimal. Each of the four is stored and read on its own, and the class combines none of
        /// them.
        /// </summary>
        public Double? TimeImpactRel
        {
            get { return ConvertToNullable<Double>(GetPropertyValue(nameof(TimeImpactRel), EntityTypeId)); }
            set { SetPropertyValue(nameof(TimeImpactRel), value); }
        }

        public TimeSpan? TimeImpact
        {
            get { return ConvertToNullable<TimeSpan>(GetPropertyValue(nameof(TimeImpact), EntityTypeId)); }
            set { SetPropertyValue(nameof(TimeImpact), value); }
        }

        public LString Name
        {
            get { return GetPropertyValue<LString>(nameof(Name), EntityTypeId); }
            set { SetPropertyValue(nameof(Name), value); }
        }

        public Boolean? IsDefault
        {
            // Three-valued: a read can give null, true or false, depending on what
            // ConvertToNullable returns for the stored value.
            get { return ConvertToNullable<Boolean>(GetPropertyValue(nameof(IsDefault), EntityTypeId)); }
            set { SetPropertyValue(nameof(IsDefault), value); }
        }

        public Double? CostImpactRel
        {
            get { return ConvertToNullable<Double>(GetPropertyValue(nameof(CostImpactRel), EntityTypeId)); }
            set { SetPropertyValue(nameof(CostImpactRel), value); }
        }

        public Decimal? CostImpact
        {
            get { return ConvertToNullable<Decimal>(GetPropertyValue(nameof(CostImpact), EntityTypeId)); }
            set { SetPropertyValue(nameof(CostImpact), value); }
        }

        public Color8? Color
        {
            // Colour is read on the same ConvertToNullable path as the numeric impacts.
            get { return ConvertToNullable<Color8>(GetPropertyValue(nameof(Color), EntityTypeId)); }
            set { SetPropertyValue(nameof(Color), value); }
        }
          
        #endregion

    }
}
