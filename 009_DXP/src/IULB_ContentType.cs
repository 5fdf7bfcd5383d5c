using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_ContentType Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ContentType : IEDM_Record
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_ContentType for property Description.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1616)]
        void SetDescription(string argValue);

        /// <summary>
        /// Calls IULB_ContentType.GetDescription
        /// </summary>
        [DispId(1617)]
        string GetDescription();

        #endregion

        #endregion



    }
}
