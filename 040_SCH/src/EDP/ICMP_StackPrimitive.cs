/*
 * Late-bound interface for a stack primitive exposing its geometry plus separate top and bottom
 * settings for solder mask expansion (double) and tenting (bool).
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_StackPrimitive : ICMP_Primitive, ICMP_PCBObject, ICMP_Object
    {
        /// <summary>
        /// Returns the geometry as an untyped object. No setter is declared, so the geometry cannot
        /// be replaced through this interface.
        /// </summary>
        [DispId(526913)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetGeometry();
        [DispId(526901)] double GetSolderMaskExpansionTop();
        [DispId(526877)] void SetSolderMaskExpansionTop(double argValue);
        [DispId(526943)] double GetSolderMaskExpansionBottom();
        [DispId(526932)] void SetSolderMaskExpansionBottom(double argValue);
        [DispId(526945)] bool GetIsTentedTop();
        [DispId(527010)] void SetIsTentedTop(bool argValue);
        [DispId(527012)] bool GetIsTentedBottom();
        [DispId(526962)] void SetIsTentedBottom(bool argValue);
    }
}
