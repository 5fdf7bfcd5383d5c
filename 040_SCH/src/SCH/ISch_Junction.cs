/*
 * Declares the late-bound dispatch contract for a junction object: a size and a locked flag, each
 * with a setter and getter, added to the inherited graphical-object and container members.
 */
namespace SCH
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_Junction : ISch_GraphicalObject, ISch_BasicContainer
    {
        [DispId(0x7ac40), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Size(int argSize);
        [DispId(0x7ac41)]
        void SetState_Locked(bool argLocked);
        [DispId(0x7ac42), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Size();
        [DispId(0x7ac43)]
        bool GetState_Locked();
    }
}
