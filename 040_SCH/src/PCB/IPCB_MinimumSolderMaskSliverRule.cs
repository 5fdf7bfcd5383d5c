/*
 * Adds a single integer minimum solder-mask sliver value to a rule. The value is exposed as a get
 * and set pair over dispatch.
 */
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_MinimumSolderMaskSliverRule : IPCB_Rule, IPCB_Primitive
{
    [DispId(506828)]
    int GetState_MinSolderMaskSliver();

    [DispId(506829)]
    void SetState_MinSolderMaskSliver(int argValue);
}
