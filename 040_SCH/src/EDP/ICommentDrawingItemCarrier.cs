/*
 * Extends the comment carrier with a line size and a color, both int values, whose getters and
 * setters are hidden from IntelliSense.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommentDrawingItemCarrier : ICommentCarrier
    {
        [DispId(525454)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] int Internal_GetLineSize();
        [DispId(525486)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void SetLineSize(int argValue);
        /// <summary>
        /// Color travels as a plain int, and this interface does not define its encoding.
        /// </summary>
        [DispId(532209)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] int Internal_GetColor();
        [DispId(532210)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void SetColor(int argValue);
    }
}
