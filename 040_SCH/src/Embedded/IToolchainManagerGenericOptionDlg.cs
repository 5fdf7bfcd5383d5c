/*
 * Extends IExternalForm with one SaveOptions dispatch member, giving option dialogs a shared save
 * entry point.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DXP;
namespace Embedded
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IToolchainManagerGenericOptionDlg : IExternalForm
    {
        [DispId(508630)]
        void SaveOptions();
    } 
}
