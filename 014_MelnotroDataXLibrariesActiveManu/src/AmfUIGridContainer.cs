namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUIGridContainer
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Size.
        /// </summary>
        public string Size
        {
            // Unboxed with a plain cast, so a stored value that is not a string throws
            // InvalidCastException; a null stays null.
            get
            {
                return ((string)(this.GetPropertyValue("Size", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Size", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Direction.
        /// </summary>
        public string Direction
        {
            // A plain cast, like Size, so a non-string value throws on read.
            get
            {
                return ((string)(this.GetPropertyValue("Direction", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Direction", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called CenterContent.
        /// </summary>
        public bool CenterContent
        {
            // Unboxing to bool, so a missing (null) value throws NullReferenceException and any
            // other type throws InvalidCastException; it never defaults to false.
            get
            {
                return ((bool)(this.GetPropertyValue("CenterContent", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("CenterContent", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called BorderThickness.
        /// </summary>
        public string BorderThickness
        {
            // Same string rule as Size; the value is held as text, not as a number.
            get
            {
                return ((string)(this.GetPropertyValue("BorderThickness", EntityTypeId)));
            }
            // Unlike the getter, the setter passes no type id, so the write goes by property name
            // alone.
            set
            {
                this.SetPropertyValue("BorderThickness", value);
            }
        }
    }
    
#if false // Repeats IAmfUIGridContainer in IAmfUIGridContainer.cs (the fuller declaration, which is built).
    public partial interface IAmfUIGridContainer
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Size.
        /// </summary>
        string Size
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Direction.
        /// </summary>
        string Direction
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called CenterContent.
        /// </summary>
        bool CenterContent
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called BorderThickness.
        /// </summary>
        string BorderThickness
        {
            get;
            set;
        }
    }
#endif
}
