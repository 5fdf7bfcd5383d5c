/*
 * Declares the late-bound COM contract for an arc. It exposes an integer radius, start and end
 * angles as doubles, and a line width. These sit on top of the members inherited from
 * ISch_GraphicalObject and ISch_BasicContainer.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_Arc : ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        [DispId(502146)]
        int GetState_Radius();
        
        [DispId(502147)]
        double GetState_StartAngle();
        
        [DispId(502148)]
        double GetState_EndAngle();
        
        /// <summary>
        /// Both line width members are hidden from IntelliSense but stay callable by DispId. The
        /// getter carries the Internal_ prefix and the setter does not.
        /// </summary>
        [DispId(502149)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_LineWidth();
        
        [DispId(502150)]
        void SetState_Radius(int argRadius);
        
        [DispId(502151)]
        void SetState_StartAngle(double argAngle);
        
        [DispId(502152)]
        void SetState_EndAngle(double argAngle);
        
        [DispId(502153)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_LineWidth(int argSize);

        
        #endregion
    }
}
