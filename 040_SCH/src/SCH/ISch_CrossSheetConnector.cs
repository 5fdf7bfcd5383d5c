/*
 * Adds a connector style to the power object contract, read and written as a raw int through
 * hidden members. The setter's name omits the State part that other setters here use.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_CrossSheetConnector : ISch_PowerObject, ISch_Label, ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        [DispId(502865)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetCrossSheetConnectorStyle();
        
        [DispId(502866)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetCrossSheetConnectorStyle(int argValue);

        
        #endregion
    }
}
