/*
 * Three int coordinates read through GetX, GetY and GetZ over late-bound dispatch. It does not
 * extend ICoordPoint, so a 3D point cannot be passed where that interface is required, and its
 * DispIds differ.
 */
namespace PCB
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface ICoordPoint3D
    {
        [System.Runtime.InteropServices.DispIdAttribute(504371)]
        int GetX();
        
        [System.Runtime.InteropServices.DispIdAttribute(504373)]
        int GetY();
        
        [System.Runtime.InteropServices.DispIdAttribute(504375)]
        int GetZ();
    }
}
