/*
 * Adds an integer radius and height to the shared model properties. Each value has its own getter
 * and setter, dispatched by DispId, and there is no combined setter.
 */
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ModelProperties_Cylinder : IPCB_ModelProperties_Base
{
    [DispId(506876)]
    int GetState_Radius();

    [DispId(506877)]
    int GetState_Height();

    [DispId(506878)]
    void SetState_Radius(int argValue);

    [DispId(506879)]
    void SetState_Height(int argValue);
}
