/*
 * Drives compilation of an embedded stack over late-bound COM dispatch and reports its settings
 * and files. Compile and ReCompile return success as a bool, and compiler and linker options come
 * back as whole strings. Source locations and generated files each use a count paired with an
 * index getter. A separate sync interface is reached through
 * Internal_GetEmbeddedStackSyncInterface.
 */
namespace Embedded
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEmbeddedStack
    {
        [System.Runtime.InteropServices.DispIdAttribute(508784)]
        bool Compile();
        
        [System.Runtime.InteropServices.DispIdAttribute(508785)]
        bool ReCompile();
        
        [System.Runtime.InteropServices.DispIdAttribute(508786)]
        string GetCompileOptions();
        
        [System.Runtime.InteropServices.DispIdAttribute(508787)]
        string GetLinkerOptions();
        
        /// <summary>
        /// This returns an untyped object, so the caller casts the result to the interface it
        /// needs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508788)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEmbeddedStackSyncInterface();
        
        [System.Runtime.InteropServices.DispIdAttribute(508789)]
        int GetSourceLocationCount();
        
        /// <summary>
        /// This takes an int index alongside GetSourceLocationCount, in the same pattern as
        /// GetGeneratedFile below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508790)]
        string GetSourceLocation(int argIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(508791)]
        int GetGeneratedFileCount();
        
        [System.Runtime.InteropServices.DispIdAttribute(508792)]
        string GetGeneratedFile(int argIndex);
    }
}
