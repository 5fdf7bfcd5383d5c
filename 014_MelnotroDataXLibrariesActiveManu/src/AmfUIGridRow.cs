namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUIGridRow
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called PaddingSize.
        /// </summary>
        public string PaddingSize
        {
            // A plain string cast, so a stored non-string value throws InvalidCastException on
            // read; null is returned as null.
            get
            {
                return ((string)(this.GetPropertyValue("PaddingSize", EntityTypeId)));
            }
            // The write passes only the property name; the getter also passes EntityTypeId.
            set
            {
                this.SetPropertyValue("PaddingSize", value);
            }
        }
    }
    
#if false // Repeats IAmfUIGridRow in IAmfUIGridRow.cs (the fuller declaration, which is built).
    public partial interface IAmfUIGridRow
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
