namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUISelectorItem
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Value.
        /// </summary>
        public System.Object Value
        {
            get
            {
                // Returned as object with no conversion, so callers must check the runtime type
                // themselves.
                return this.GetPropertyValue("Value", EntityTypeId);
            }
            set
            {
                this.SetPropertyValue("Value", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called TimeImpactRel.
        /// </summary>
        public Nullable<double> TimeImpactRel
        {
            get
            {
                // Read through ConvertToNullable, so an unset relative impact is null, not zero.
                return this.ConvertToNullable<double>(this.GetPropertyValue("TimeImpactRel", EntityTypeId));
            }
            set
            {
                this.SetPropertyValue("TimeImpactRel", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called TimeImpact.
        /// </summary>
        public Nullable<System.TimeSpan> TimeImpact
        {
            get
            {
                // Nullable, like TimeImpactRel; null means the impact is unset, and TimeSpan.Zero
                // is a set value.
                return this.ConvertToNullable<System.TimeSpan>(this.GetPropertyValue("TimeImpact", EntityTypeId));
            }
            set
            {
                this.SetPropertyValue("TimeImpact", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Name.
        /// </summary>
        public LString Name
        {
            get
            {
                // Cast straight to LString; null passes through.
                return ((LString)(this.GetPropertyValue("Name", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Name", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsDefault.
        /// </summary>
        public Nullable<bool> IsDefault
        {
            get
            {
                // Nullable bool, so unset (null) is kept apart from an explicit false.
                return this.ConvertToNullable<bool>(this.GetPropertyValue("IsDefault", EntityTypeId));
            }
            set
            {
                this.SetPropertyValue("IsDefault", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Hint.
        /// </summary>
        public LString Hint
        {
            get
            {
                // Same LString cast rule as Name.
                return ((LString)(this.GetPropertyValue("Hint", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Hint", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called CostImpactRel.
        /// </summary>
        public Nullable<double> CostImpactRel
        {
            get
            {
                // Relative cost impact held as double; null means unset, not zero.
                return this.ConvertToNullable<double>(this.GetPropertyValue("CostImpactRel", EntityTypeId));
            }
            set
            {
                this.SetPropertyValue("CostImpactRel", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called CostImpact.
        /// </summary>
        public Nullable<decimal> CostImpact
        {
            get
            {
                // Absolute cost impact held as decimal, unlike the double relative value; null
                // means unset.
                return this.ConvertToNullable<decimal>(this.GetPropertyValue("CostImpact", EntityTypeId));
            }
            set
            {
                this.SetPropertyValue("CostImpact", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Color.
        /// </summary>
        public Nullable<System.Numerics.Color8> Color
        {
            get
            {
                // Converted to a nullable Color8, so an unset colour reads as null.
                return this.ConvertToNullable<System.Numerics.Color8>(this.GetPropertyValue("Color", EntityTypeId));
            }
            set
            {
                this.SetPropertyValue("Color", value);
            }
        }
    }
    
#if false // Repeats IAmfUISelectorItem in IAmfUISelectorItem.cs (the fuller declaration, which is built).
    public partial interface IAmfUISelectorItem
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Value.
        /// </summary>
        System.Object Value
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called TimeImpactRel.
        /// </summary>
        Nullable<double> TimeImpactRel
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called TimeImpact.
        /// </summary>
        Nullable<System.TimeSpan> TimeImpact
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Name.
        /// </summary>
        LString Name
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsDefault.
        /// </summary>
        Nullable<bool> IsDefault
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Hint.
        /// </summary>
        LString Hint
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called CostImpactRel.
        /// </summary>
        Nullable<double> CostImpactRel
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called CostImpact.
        /// </summary>
        Nullable<decimal> CostImpact
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Color.
        /// </summary>
        Nullable<System.Numerics.Color8> Color
        {
            get;
            set;
        }
    }
#endif
}
