/*
 * An option dialog over late-bound dispatch that adds defaults, a configuration view toggle,
 * listeners and per-control state to the generic dialog's SaveOptions. Control state is read and
 * written as strings keyed by a control id.
 */
namespace Embedded
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    /// <summary>
    /// DXP.IExternalForm is listed again although the base interface already extends it; naming it
    /// twice adds no members.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IToolchainManagerOptionDlg : IToolchainManagerGenericOptionDlg, DXP.IExternalForm
    {
        [System.Runtime.InteropServices.DispIdAttribute(508632)]
        void LoadDefaults();
        
        [System.Runtime.InteropServices.DispIdAttribute(508633)]
        void ShowConfiguration(bool argShow);
        
        [System.Runtime.InteropServices.DispIdAttribute(508634)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddListener(object argListener);
        
        [System.Runtime.InteropServices.DispIdAttribute(508635)]
        string GetControlState(string argId);
        
        [System.Runtime.InteropServices.DispIdAttribute(508636)]
        void SetControlState(string argId, string argValue);
    }
}
