/*
 * Extends the rule and primitive interfaces with one integer Minimum setting, which is read and
 * written through a get/set pair of dispatch calls.
 */
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_MinimumAnnularRing : IPCB_Rule, IPCB_Primitive
{
    [DispId(506679)]
    int GetState_Minimum();

    [DispId(506680)]
    void SetState_Minimum(int argValue);
}
