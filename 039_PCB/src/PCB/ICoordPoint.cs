/*
 * A two-dimensional point read over late-bound dispatch through GetX and GetY, each an int. It has
 * no setters, so its values come only from the implementation.
 */
namespace PCB
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface ICoordPoint
    {
        [System.Runtime.InteropServices.DispIdAttribute(504297)]
        int GetX();
        
        [System.Runtime.InteropServices.DispIdAttribute(504299)]
        int GetY();
    }
}
