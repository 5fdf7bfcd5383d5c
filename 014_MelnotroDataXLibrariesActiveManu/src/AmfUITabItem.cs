namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUITabItem
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Name.
        /// </summary>
        public LString Name
        {
            get
            {
                // Cast straight to LString; a wrong stored type throws on read.
                return ((LString)(this.GetPropertyValue("Name", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Name", value);
            }
        }
    }
    
#if false // Repeats IAmfUITabItem in IAmfUITabItem.cs (the fuller declaration, which is built).
    public partial interface IAmfUITabItem
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Name.
        /// </summary>
        LString Name
        {
            get;
            set;
        }
    }
#endif
}
