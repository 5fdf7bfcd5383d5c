/*
 * Describes one I/O standard: a display name, a parameter name, and two indexed string lists for
 * slew values and drive strengths, each read by pairing its count getter with its index getter.
 */
namespace SCH {
    using System;
    using System.Runtime.InteropServices;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceIOStandard {
        
        [DispId(503519)]
        string GetDisplayName();
        
        [DispId(503520)]
        string GetParamName();
        
        [DispId(503521)]
        int GetSlewCount();
        
        [DispId(503522)]
        string GetSlewValue(int argIndex);
        
        [DispId(503523)]
        int GetDriveCount();
        
        [DispId(503524)]
        string GetDriveStrength(int argIndex);
    }
}
