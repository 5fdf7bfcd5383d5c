/*
 * Extends the label contract with text placement: automatic positioning, a hidden flag, and
 * horizontal and vertical anchors.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_ComplexText : ISch_Label, ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        /// <summary>
        /// Each setter's DispId plus 4 gives its getter. For example, autoposition is set at 502044
        /// and read back at 502048, and the vertical anchor uses 502047 and 502051.
        /// </summary>
        [DispId(502044)]
        void SetState_Autoposition(bool argB);
        
        [DispId(502045)]
        void SetState_IsHidden(bool argB);
        
        /// <summary>
        /// Anchors travel as raw integers through hidden members, so their meaning is left to the
        /// caller and callee.
        /// </summary>
        [DispId(502046)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_TextHorzAnchor(int arg);
        
        [DispId(502047)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_TextVertAnchor(int arg);
        
        [DispId(502048)]
        bool GetState_Autoposition();
        
        [DispId(502049)]
        bool GetState_IsHidden();
        
        [DispId(502050)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_TextHorzAnchor();
        
        [DispId(502051)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_TextVertAnchor();

        
        #endregion
    }
}
