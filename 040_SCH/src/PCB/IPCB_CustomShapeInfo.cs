/*
 * Reports and sets the kind of a custom shape as a raw int and hands out its parameter object
 * untyped. Because it derives from IRobustAPI, any implementer also carries those members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CustomShapeInfo : IRobustAPI
    {
        [DispId(526297)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ShapeKind();
        [DispId(526301)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_ShapeKind(int argValue);
        /// <summary>
        /// CopyTo takes its destination as an untyped object, so the compiler does not check what
        /// is passed.
        /// </summary>
        [DispId(526315)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CopyTo(object argDest);
        [DispId(529947)]
        object GetState_CustomShapeParameters();
    }
}
