namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfDesignSpecClearance
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called OtherElement.
        /// </summary>
        public EAmfPcbTopologyElement OtherElement
        {
            get
            {
                // Unboxed straight to the enum, so an unset value throws NullReferenceException
                // instead of defaulting.
                return ((EAmfPcbTopologyElement)(this.GetPropertyValue("OtherElement", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("OtherElement", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Min.
        /// </summary>
        public Melnotro.Data.Dimensional.DimValue Min
        {
            get
            {
                // A DimValue cast that is not nullable: an unset Min throws on read, unlike the
                // nullable bounds of the annular ring spec.
                return ((Melnotro.Data.Dimensional.DimValue)(this.GetPropertyValue("Min", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Min", value);
            }
        }
    }
    
#if false // Repeats IAmfDesignSpecClearance in IAmfDesignSpecClearance_.cs (the fuller declaration, which is built).
    public partial interface IAmfDesignSpecClearance
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called OtherElement.
        /// </summary>
        EAmfPcbTopologyElement OtherElement
        {
            get;
            set;
        }
        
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
