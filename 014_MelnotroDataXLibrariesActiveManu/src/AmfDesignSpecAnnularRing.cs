namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfDesignSpecAnnularRing
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Min.
        /// </summary>
        public Nullable<Melnotro.Data.Dimensional.DimValue> Min
        {
            get
            {
                // Nullable, unlike the Min of the clearance and expansion specs, so an unset lower
                // bound reads as null.
                return this.ConvertToNullable<Melnotro.Data.Dimensional.DimValue>(this.GetPropertyValue("Min", EntityTypeId));
            }
            set
            {
                this.SetPropertyValue("Min", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Max.
        /// </summary>
        public Nullable<Melnotro.Data.Dimensional.DimValue> Max
        {
            get
            {
                // Nullable as well, so either bound may be left unset; nothing here checks Min
                // against Max.
                return this.ConvertToNullable<Melnotro.Data.Dimensional.DimValue>(this.GetPropertyValue("Max", EntityTypeId));
            }
            set
            {
                this.SetPropertyValue("Max", value);
            }
        }
    }
    
#if false // Repeats IAmfDesignSpecAnnularRing in IAmfDesignSpecAnnularRing_.cs (the fuller declaration, which is built).
    public partial interface IAmfDesignSpecAnnularRing
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Min.
        /// </summary>
        Nullable<Melnotro.Data.Dimensional.DimValue> Min
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Max.
        /// </summary>
        Nullable<Melnotro.Data.Dimensional.DimValue> Max
        {
            get;
            set;
        }
    }
#endif
}
