/*
 * Lists the three ways a collection can be serialized into the archive, numbered 0 to 2 and each
 * tied to its schema name by OriginalNameAttribute.
 */
namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// Defines method of collection serialization to GUID archive
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    [OriginalNameAttribute("XLibSerializationMethod")]
    internal enum XLibSerializationMethod
    {
        
        /// <summary>
        /// DataContract is 0, so an unset value reads as DataContract.
        /// </summary>
        [OriginalNameAttribute("DataContract")]
        DataContract = 0,
        
        [OriginalNameAttribute("Xml")]
        Xml = 1,
        
        [OriginalNameAttribute("Binary")]
        Binary = 2,
    }
}
