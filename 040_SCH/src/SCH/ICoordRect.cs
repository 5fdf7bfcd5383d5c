/*
 * Describes a rectangle for late-bound COM clients, giving its four edges as integers, its two
 * corners as separate X and Y integers, and its two corners again as DXP.IPoint objects.
 */
namespace SCH {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Every interface in these files carries this same GUID, so members are told apart only by
    /// their DispId values; changing a DispId changes which member a dispatch call reaches.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ICoordRect {
        
        [DispId(501927)]
        int GetLeft();
        
        [DispId(501929)]
        int GetBottom();
        
        [DispId(501931)]
        int GetRight();
        
        [DispId(501933)]
        int GetTop();
        
        [DispId(501935)]
        int GetX1();
        
        [DispId(501937)]
        int GetY1();
        
        [DispId(501939)]
        int GetX2();
        
        [DispId(501941)]
        int GetY2();
        
        [DispId(501943)]
        DXP.IPoint GetLocation1();
        
        [DispId(501945)]
        DXP.IPoint GetLocation2();
    }
}
