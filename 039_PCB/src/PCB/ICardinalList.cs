/*
 * A late-bound list of unsigned 32-bit values with count, append and indexed get and set. Indices
 * and counts are uint, so a negative index cannot be expressed; (uint)-1 arrives as 4294967295.
 */
namespace PCB
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface ICardinalList
    {
        [System.Runtime.InteropServices.DispIdAttribute(506204)]
        void SetValue(uint argIndex, uint argvalue);
        
        [System.Runtime.InteropServices.DispIdAttribute(506205)]
        uint GetValue(uint argIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(506206)]
        void SetCount(uint argvalue);
        
        [System.Runtime.InteropServices.DispIdAttribute(506207)]
        uint GetCount();
        
        [System.Runtime.InteropServices.DispIdAttribute(506208)]
        void Add(uint argvalue);
    }
}
