/*
 * Names the three roles a user can hold in a library, each tied by OriginalNameAttribute to the
 * schema member of the same name.
 */
namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// Defines the user&apos;s role
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    [OriginalNameAttribute("LibraryUserRole")]
    internal enum LibraryUserRole
    {
        
        /// <summary>
        /// Owner is 0, so an unset role reads as Owner.
        /// </summary>
        [OriginalNameAttribute("Owner")]
        Owner = 0,
        
        [OriginalNameAttribute("Editor")]
        Editor = 1,
        
        [OriginalNameAttribute("Reader")]
        Reader = 2,
    }
}
