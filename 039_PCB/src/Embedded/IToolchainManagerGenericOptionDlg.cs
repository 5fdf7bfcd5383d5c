/*
 * Extends DXP.IExternalForm with one dispatch call, SaveOptions, so any option dialog form can be
 * told to save without knowing its concrete type.
 */
namespace Embedded
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IToolchainManagerGenericOptionDlg : DXP.IExternalForm
    {
        [System.Runtime.InteropServices.DispIdAttribute(508630)]
        void SaveOptions();
    }
}
