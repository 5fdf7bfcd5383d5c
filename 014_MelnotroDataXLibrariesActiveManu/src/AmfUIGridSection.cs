namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUIGridSection
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called PaddingSize.
        /// </summary>
        public string PaddingSize
        {
            // A plain string cast: a wrong stored type throws, while null passes through.
            get
            {
                return ((string)(this.GetPropertyValue("PaddingSize", EntityTypeId)));
            }
            // The setter names the property only; the getter also passes EntityTypeId.
            set
            {
                this.SetPropertyValue("PaddingSize", value);
            }
        }
    }
    
#if false // Repeats IAmfUIGridSection in IAmfUIGridSection.cs (the fuller declaration, which is built).
    public partial interface IAmfUIGridSection
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called PaddingSize.
        /// </summary>
        string PaddingSize
        {
            get;
            set;
        }
    }
#endif
}
