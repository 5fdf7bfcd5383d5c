namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUILabel
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called TextType.
        /// </summary>
        public string TextType
        {
            // A plain string cast; a stored value of any other type throws InvalidCastException.
            get
            {
                return ((string)(this.GetPropertyValue("TextType", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("TextType", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Text.
        /// </summary>
        public LString Text
        {
            // Cast straight to LString, so a value of another type throws, while null passes
            // through as null.
            get
            {
                return ((LString)(this.GetPropertyValue("Text", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Text", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsInline.
        /// </summary>
        public bool IsInline
        {
            // Unboxing to bool: a missing value throws NullReferenceException instead of reading
            // as false, so the property must be set before it is read.
            get
            {
                return ((bool)(this.GetPropertyValue("IsInline", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("IsInline", value);
            }
        }
    }
    
#if false // Repeats IAmfUILabel in IAmfUILabel.cs (the fuller declaration, which is built).
    public partial interface IAmfUILabel
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called TextType.
        /// </summary>
        string TextType
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Text.
        /// </summary>
        LString Text
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsInline.
        /// </summary>
        bool IsInline
        {
            get;
            set;
        }
    }
#endif
}
