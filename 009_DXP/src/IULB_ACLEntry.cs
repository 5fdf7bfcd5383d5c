using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_ACLEntry Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ACLEntry : IEDM_Object
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_ACLEntry for property ObjectGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1405)]
        void SetObjectGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ACLEntry for property UserScopeMode.
        /// </summary>
        /// <param name="argValue">Integer argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1406)]
        void SetUserScopeMode(int argValue);

        /// <summary>
        /// Sets the value of IULB_ACLEntry for property UserScope.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1407)]
        void SetUserScope(string argValue);

        /// <summary>
        /// Sets the value of IULB_ACLEntry for property UserName.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1408)]
        void SetUserName(string argValue);

        /// <summary>
        /// Sets the value of IULB_ACLEntry for property Organization.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1409)]
        void SetOrganization(string argValue);

        /// <summary>
        /// Sets the value of IULB_ACLEntry for property GroupName.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1410)]
        void SetGroupName(string argValue);

        /// <summary>
        /// Sets the value of IULB_ACLEntry for property AllowPermissions.
        /// </summary>
        /// <param name="argValue">Integer argument.</param>
        [DispId(1411)]
        void SetAllowPermissions(int argValue);

        /// <summary>
        /// Sets the value of IULB_ACLEntry for property Allowed.
        /// </summary>
        /// <param name="argValue">Boolean argument.</param>
        [DispId(1412)]
        void SetAllowed(bool argValue);

        /// <summary>
        /// Sets the value of IULB_ACLEntry for property Message.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1413)]
        void SetMessage(string argValue);

        /// <summary>
        /// Calls IULB_ACLEntry.GetObjectGUID
        /// </summary>
        [DispId(1414)]
        string GetObjectGUID();

        /// <summary>
        /// Calls IULB_ACLEntry.Internal_GetUserScopeMode
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1415)]
        int Internal_GetUserScopeMode();

        /// <summary>
        /// Calls IULB_ACLEntry.GetUserScope
        /// </summary>
        [DispId(1416)]
        string GetUserScope();

        /// <summary>
        /// Calls IULB_ACLEntry.GetUserName
        /// </summary>
        [DispId(1417)]
        string GetUserName();

        /// <summary>
        /// Calls IULB_ACLEntry.GetOrganization
        /// </summary>
        [DispId(1418)]
        string GetOrganization();

        /// <summary>
        /// Calls IULB_ACLEntry.GetGroupName
        /// </summary>
        [DispId(1419)]
        string GetGroupName();

        /// <summary>
        /// Calls IULB_ACLEntry.GetAllowPermissions
        /// </summary>
        [DispId(1420)]
        int GetAllowPermissions();

        /// <summary>
        /// Calls IULB_ACLEntry.GetAllowed
        /// </summary>
        [DispId(1421)]
        bool GetAllowed();

        /// <summary>
        /// Calls IULB_ACLEntry.GetMessage
        /// </summary>
        [DispId(1422)]
        string GetMessage();

        #endregion

        #endregion



    }
}
