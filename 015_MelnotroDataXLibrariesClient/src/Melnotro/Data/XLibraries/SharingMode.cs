/*
 * Gives the two sharing states a project can have, each tied to its schema name by
 * OriginalNameAttribute.
 */
namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// Defines modes of project&apos;s sharing
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    [OriginalNameAttribute("SharingMode")]
    internal enum SharingMode
    {
        
        /// <summary>
        /// None is 0, so any unset SharingMode value reads as None.
        /// </summary>
        [OriginalNameAttribute("None")]
        None = 0,
        
        [OriginalNameAttribute("AnyoneRead")]
        AnyoneRead = 1,
    }
}
