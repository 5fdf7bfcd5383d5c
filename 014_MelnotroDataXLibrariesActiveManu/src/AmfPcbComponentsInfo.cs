/*
 * Holds summary figures for the components on a PCB in three groups: overall, SMT and BGA. Each
 * group has unique part number, unique footprint and component counts, alongside pad counts,
 * double-side flags and a provider name. All values are Int32, Boolean or String, and none is
 * declared nullable. Each is read with the typed GetPropertyValue<T> and EntityTypeId and written
 * back by nameof key. The class stores the figures as given and computes none from the others.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("fb356817-f961-41d2-bf68-a254cf89bb23")]
    public class AmfPcbComponentsInfo : EntityBase, IAmfPcbComponentsInfo
    {
        public static readonly Guid EntityTypeId = new Guid("fb356817-f961-41d2-bf68-a254cf89bb23");

        public AmfPcbComponentsInfo(Guid id, ITypeMetadata type): base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            get { return new EntityReference<IAmfPcbComponentsInfo>(this); }
        }

        #endregion



        #region IAmfPcbComponentsInfo member implementations
           
        /// <summary>
        /// No setter in this class checks for negative values or compares one count with another.
        /// </summary>
        public Int32 UniquePartNumbersCount
        {
            get { return GetPropertyValue<Int32>(nameof(UniquePartNumbersCount), EntityTypeId); }
            set { SetPropertyValue(nameof(UniquePartNumbersCount), value); }
        }

        public Int32 UniqueFootprintsCount
        {
            get { return GetPropertyValue<Int32>(nameof(UniqueFootprintsCount), EntityTypeId); }
            set { SetPropertyValue(nameof(UniqueFootprintsCount), value); }
        }

        /// <summary>
        /// The SMT counts sit beside the overall counts but are not derived from them. For example,
        /// ComponentsCount 120, SMTComponentsCount 80 and BGAComponentsCount 4 are three separate
        /// stored values, and nothing here checks that 80 + 4 stays at or below 120.
        /// </summary>
        public Int32 SMTUniquePartNumbersCount
        {
            get { return GetPropertyValue<Int32>(nameof(SMTUniquePartNumbersCount), EntityTypeId); }
            set { SetPropertyValue(nameof(SMTUniquePartNumbersCount), value); }
        }

        public Int32 SMTUniqueFootprintsCount
        {
            get { return GetPropertyValue<Int32>(nameof(SMTUniqueFootprintsCount), EntityTypeId); }
            set { SetPropertyValue(nameof(SMTUniqueFootprintsCount), value); }
        }

        /// <summary>
        /// SMTPadsCount pairs with PadsCount in the same way, as an independent stored value.
        /// </summary>
        public Int32 SMTPadsCount
        {
            get { return GetPropertyValue<Int32>(nameof(SMTPadsCount), EntityTypeId); }
            set { SetPropertyValue(nameof(SMTPadsCount), value); }
        }

        /// <summary>
        /// SMTDoubleSide and BGADoubleSide are separate Boolean flags, one for each group.
        /// </summary>
        public Boolean SMTDoubleSide
        {
            get { return GetPropertyValue<Boolean>(nameof(SMTDoubleSide), EntityTypeId); }
            set { SetPropertyValue(nameof(SMTDoubleSide), value); }
        }

        public Int32 SMTComponentsCount
        {
            get { return GetPropertyValue<Int32>(nameof(SMTComponentsCount), EntityTypeId); }
            set { SetPropertyValue(nameof(SMTComponentsCount), value); }
        }

        /// <summary>
        /// ProviderName is the only String here, and the getter returns whatever
        /// GetPropertyValue&lt;String&gt; yields for it.
        /// </summary>
        public String ProviderName
        {
            get { return GetPropertyValue<String>(nameof(ProviderName), EntityTypeId); }
            set { SetPropertyValue(nameof(ProviderName), value); }
        }

        public Int32 PadsCount
        {
            get { return GetPropertyValue<Int32>(nameof(PadsCount), EntityTypeId); }
            set { SetPropertyValue(nameof(PadsCount), value); }
        }

        public Int32 ComponentsCount
        {
            get { return GetPropertyValue<Int32>(nameof(ComponentsCount), EntityTypeId); }
            set { SetPropertyValue(nameof(ComponentsCount), value); }
        }

        /// <summary>
        /// The BGA block repeats the SMT layout without pads: unique part numbers, unique
        /// footprints, a double-side flag and a component count.
        /// </summary>
        public Int32 BGAUniquePartNumbersCount
        {
            get { return GetPropertyValue<Int32>(nameof(BGAUniquePartNumbersCount), EntityTypeId); }
            set { SetPropertyValue(nameof(BGAUniquePartNumbersCount), value); }
        }

        public Int32 BGAUniqueFootprintsCount
        {
            get { return GetPropertyValue<Int32>(nameof(BGAUniqueFootprintsCount), EntityTypeId); }
            set { SetPropertyValue(nameof(BGAUniqueFootprintsCount), value); }
        }

        public Boolean BGADoubleSide
        {
            get { return GetPropertyValue<Boolean>(nameof(BGADoubleSide), EntityTypeId); }
            set { SetPropertyValue(nameof(BGADoubleSide), value); }
        }

        public Int32 BGAComponentsCount
        {
            get { return GetPropertyValue<Int32>(nameof(BGAComponentsCount), EntityTypeId); }
            set { SetPropertyValue(nameof(BGAComponentsCount), value); }
        }
          
        #endregion

    }
}
