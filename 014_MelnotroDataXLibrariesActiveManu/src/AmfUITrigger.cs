namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUITrigger
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called ConditionValue.
        /// </summary>
        public System.Object ConditionValue
        {
            get
            {
                // Returned as object without conversion; comparing it against bound data is left
                // to the caller.
                return this.GetPropertyValue("ConditionValue", EntityTypeId);
            }
            set
            {
                this.SetPropertyValue("ConditionValue", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called ConditionOperator.
        /// </summary>
        public string ConditionOperator
        {
            get
            {
                // A plain string cast; null passes through and other stored types throw.
                return ((string)(this.GetPropertyValue("ConditionOperator", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("ConditionOperator", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called ConditionIterator.
        /// </summary>
        public string ConditionIterator
        {
            get
            {
                // A single string, where the multi-trigger holds a collection of iterators.
                return ((string)(this.GetPropertyValue("ConditionIterator", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("ConditionIterator", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Binding.
        /// </summary>
        public string Binding
        {
            get
            {
                // A single binding string; the multi-trigger keeps a get-only collection instead.
                return ((string)(this.GetPropertyValue("Binding", EntityTypeId)));
            }
            set
            {
                // Stored by name only; the getter also passes EntityTypeId.
                this.SetPropertyValue("Binding", value);
            }
        }
    }
    
#if false // Repeats IAmfUITrigger in IAmfUITrigger.cs (the fuller declaration, which is built).
    public partial interface IAmfUITrigger
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called ConditionValue.
        /// </summary>
        System.Object ConditionValue
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called ConditionOperator.
        /// </summary>
        string ConditionOperator
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called ConditionIterator.
        /// </summary>
        string ConditionIterator
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Binding.
        /// </summary>
        string Binding
        {
            get;
            set;
        }
    }
#endif
}
