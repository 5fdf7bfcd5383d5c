/*
 * Adds to the rule dispatch interface an int distance with a getter and setter. It also declares a
 * hidden test that takes a net and a board as untyped objects and returns a bool.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SMDToPlaneConstraint : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506794)]
        int GetState_Distance();
        [DispId(506795)]
        void SetState_Distance(int argValue);
        [DispId(506796)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsInternalPlaneNet(object argNet, object argBoard);
    }
}
