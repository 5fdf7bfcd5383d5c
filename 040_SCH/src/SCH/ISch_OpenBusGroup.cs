/*
 * Describes a parametrised graphical group with a circular flag, separate X and Y sizes,
 * orientation and mirroring, each read and written through its own Get/Set pair. Orientation is
 * the only one hidden from IntelliSense and read through an Internal_ getter, so code completion
 * shows just the other four pairs.
 */
namespace SCH
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_OpenBusGroup : ISch_ParametrizedGroup, ISch_GraphicalObject, ISch_BasicContainer
    {
        [DispId(0x7ad66)]
        void SetState_Circular(bool argValue);
        [DispId(0x7ad67)]
        void SetState_XSize(int argValue);
        [DispId(0x7ad68)]
        void SetState_YSize(int argValue);
        [DispId(0x7ad69), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Orientation(int argValue);
        [DispId(0x7ad6a)]
        void SetState_IsMirrored(bool argValue);
        [DispId(0x7ad6b)]
        bool GetState_IsMirrored();
        [DispId(0x7ad6c), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Orientation();
        [DispId(0x7ad6d)]
        int GetState_XSize();
        [DispId(0x7ad6e)]
        int GetState_YSize();
        [DispId(0x7ad6f)]
        bool GetState_Circular();
    }
}
