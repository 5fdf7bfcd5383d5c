namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfDesignSpecExpansion
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Min.
        /// </summary>
        public Melnotro.Data.Dimensional.DimValue Min
        {
            get
            {
                // A non-nullable DimValue cast, so reading Min before it is set throws.
                return ((Melnotro.Data.Dimensional.DimValue)(this.GetPropertyValue("Min", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Min", value);
            }
        }
    }
    
#if false // Repeats IAmfDesignSpecExpansion in IAmfDesignSpecExpansion_.cs (the fuller declaration, which is built).
    public partial interface IAmfDesignSpecExpansion
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Min.
        /// </summary>
        Melnotro.Data.Dimensional.DimValue Min
        {
            get;
            set;
        }
    }
#endif
}
