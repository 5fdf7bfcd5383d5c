namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using System.Collections.Generic;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUIMultiTrigger
    {
        /// <summary>
        /// Gets the value of the mappable property called ConditionValues.
        /// </summary>
        public ICollection<System.Object> ConditionValues
        {
            // Get-only: callers change the contents of the returned collection and cannot replace
            // it. The value is null if nothing is stored.
            get
            {
                return ((ICollection<System.Object>)(this.GetPropertyValue("ConditionValues", EntityTypeId)));
            }
        }
        
        /// <summary>
        /// Gets the value of the mappable property called ConditionOperators.
        /// </summary>
        public ICollection<string> ConditionOperators
        {
            // Get-only like ConditionValues; a stored value that is not an ICollection of string
            // throws InvalidCastException.
            get
            {
                return ((ICollection<string>)(this.GetPropertyValue("ConditionOperators", EntityTypeId)));
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called ConditionIterators.
        /// </summary>
        public ICollection<string> ConditionIterators
        {
            // Unlike the other condition lists, this one can also be replaced as a whole through
            // the setter.
            get
            {
                return ((ICollection<string>)(this.GetPropertyValue("ConditionIterators", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("ConditionIterators", value);
            }
        }
        
        /// <summary>
        /// Gets the value of the mappable property called Bindings.
        /// </summary>
        public ICollection<string> Bindings
        {
            // Get-only; the contents are edited through the returned collection.
            get
            {
                return ((ICollection<string>)(this.GetPropertyValue("Bindings", EntityTypeId)));
            }
        }
    }
    
#if false // Repeats IAmfUIMultiTrigger in IAmfUIMultiTrigger.cs (the fuller declaration, which is built).
    public partial interface IAmfUIMultiTrigger
    {
        /// <summary>
        /// Gets the value of the mappable property called ConditionValues.
        /// </summary>
        ICollection<System.Object> ConditionValues
        {
            get;
        }
        
        /// <summary>
        /// Gets the value of the mappable property called ConditionOperators.
        /// </summary>
        ICollection<string> ConditionOperators
        {
            get;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called ConditionIterators.
        /// </summary>
        ICollection<string> ConditionIterators
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets the value of the mappable property called Bindings.
        /// </summary>
        ICollection<string> Bindings
        {
            get;
        }
    }
#endif
}
