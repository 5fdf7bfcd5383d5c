/*
 * Adds integer MinZ and MaxZ bounds to the model properties. Each bound is set by its own call,
 * and the interface itself does not tie the two values together.
 */
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ModelProperties_Extruded : IPCB_ModelProperties_Base
{
    [DispId(506872)]
    int GetState_MinZ();

    [DispId(506873)]
    int GetState_MaxZ();

    [DispId(506874)]
    void SetState_MinZ(int argValue);

    [DispId(506875)]
    void SetState_MaxZ(int argValue);
}
