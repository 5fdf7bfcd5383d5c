/*
 * Describes a circle over COM with a radius, solid and transparency flags, and a line width
 * reachable only through hidden members.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_Circle : ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        /// <summary>
        /// Setters hold DispIds 502160 to 502163 and the matching getters hold 502164 to 502167 in
        /// the same order. A setter at DispId n therefore has its getter at n plus 4; for example,
        /// radius is 502162 and 502166.
        /// </summary>
        [DispId(502160)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_LineWidth(int argWidth);
        
        [DispId(502161)]
        void SetState_IsSolid(bool argSolid);
        
        [DispId(502162)]
        void SetState_Radius(int argRadius);
        
        [DispId(502163)]
        void SetState_Transparent(bool argB);
        
        [DispId(502164)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_LineWidth();
        
        [DispId(502165)]
        bool GetState_IsSolid();
        
        [DispId(502166)]
        int GetState_Radius();
        
        [DispId(502167)]
        bool GetState_Transparent();

        
        #endregion
    }
}
