/*
 * Declares one hidden dispatch call taking an untyped object. Unlike the other interfaces here, it
 * inherits no ISch_ base interface.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_CustomConnector
    {
        #region Property

        
        [DispId(528242)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetCustomMode(object argComponent);

        
        #endregion
    }
}
