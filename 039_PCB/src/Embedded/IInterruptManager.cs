/*
 * Holds interrupt settings behind late-bound COM dispatch. They are read as four 32-bit unsigned
 * masks and moved as a whole in text form: Import_FromString takes a string and Export_ToString
 * returns one.
 */
namespace Embedded
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IInterruptManager
    {
        /// <summary>
        /// The masks are uint, so bit 31 reads as a large positive value, 0x80000000 being
        /// 2147483648, rather than as a negative int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508595)]
        uint GetInterruptMask();
        
        [System.Runtime.InteropServices.DispIdAttribute(508596)]
        uint GetInterruptKindMask();
        
        [System.Runtime.InteropServices.DispIdAttribute(508597)]
        uint GetEdgeKindMask();
        
        [System.Runtime.InteropServices.DispIdAttribute(508598)]
        uint GetLevelKindMask();
        
        [System.Runtime.InteropServices.DispIdAttribute(508599)]
        void Import_FromString(string argString);
        
        [System.Runtime.InteropServices.DispIdAttribute(508600)]
        string Export_ToString();
    }
}
