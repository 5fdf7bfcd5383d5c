/*
 * Adds two independent boolean flags, AllowModified and AllowShelved, to a rule. Each flag is read
 * and written by its own dispatch get/set pair.
 */
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ModifiedPolygonRule : IPCB_Rule, IPCB_Primitive
{
    [DispId(510860)]
    bool GetState_AllowModified();

    [DispId(510861)]
    void SetState_AllowModified(bool argValue);

    [DispId(510862)]
    bool GetState_AllowShelved();

    [DispId(510863)]
    void SetState_AllowShelved(bool argValue);
}
