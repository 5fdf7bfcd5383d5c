/*
 * Adds a single integer radius, with one getter and one setter, to the shared model properties
 * interface.
 */
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ModelProperties_Sphere : IPCB_ModelProperties_Base
{
    [DispId(506880)]
    int GetState_Radius();

    [DispId(506881)]
    void SetState_Radius(int argValue);
}
